/*
 * Throttles repeated clicks per sender with one static map from sender to its last recorded click
 * time; both checks read and write the same map, and Clear prunes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdeRen.Droid
{
    public static class ClickHelper
    {
        private static Dictionary<object, DateTime> lastClicks = new Dictionary<object, DateTime>();
        /// <summary>
        /// Entries older than this many milliseconds (one minute) are dropped by Clear.
        /// </summary>
        private static int clickLifetime = 60000;

        public static void Clear()
        {
            // Rebuilds the map, keeping only entries recorded less than clickLifetime ago; after
            // that, PreventSecondClick lets a pruned sender through again.
            lastClicks = lastClicks.Where(arg => arg.Value.AddMilliseconds(clickLifetime) > DateTime.Now).ToDictionary(arg => arg.Key, arg => arg.Value);
        }

        /// <summary>
        /// Prevents fast double tap
        /// </summary>
        /// <param name="sender">View that was clicked</param>
        /// <param name="durationBetweenClicks">Duration in ms</param>
        /// <returns>True if the click should be skipped</returns>
        public static bool PreventFastDoubleClick(this object sender, int durationBetweenClicks = 500)
        {
            if (lastClicks.ContainsKey(sender))
            {
                DateTime oldTime = lastClicks[sender];
                DateTime newTime = DateTime.Now;
                // The stored time moves forward even for a skipped click. Taps at 0, 300 and 900
                // ms give allow, then skip (300 < 500), then allow (600 ms after the skipped tap).
                lastClicks[sender] = newTime;
                if ((newTime - oldTime).TotalMilliseconds < durationBetweenClicks)
                {
                    //skip second click
                    return true;
                }
                return false;
            }
            lastClicks.Add(sender, DateTime.Now);
            return false;
        }

        public static bool PreventSecondClick(object sender)
        {
            // Any recorded entry blocks, whatever its age, until Clear removes it.
            if (lastClicks.ContainsKey(sender))
                return true;

            lastClicks.Add(sender, DateTime.Now);
            return false;
        }
    }
}

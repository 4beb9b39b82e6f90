/*
 * Writes informational log lines. The object and exception overloads use the fixed "EvdeRen" tag,
 * prefix the text with ">" and log the word "null" for null input.
 */
using Android.Util;
using System;

namespace EvdeRen.Droid
{
    public static class Trace
    {
        public static void Print(string tag, string text)
        {
            Log.Info(tag, text);
        }

        public static void Print(object text)
        {
            if (null == text)
            {
                Log.Info("EvdeRen", "null");
            }
            else
            {
                Log.Info("EvdeRen", ">" + text);
            }
        }


        public static void Print(Exception exc)
        {
            if (null == exc)
            {
                Log.Info("EvdeRen", "null");
            }
            else
            {
                // Only the message is logged, not the exception type or stack trace.
                Log.Info("EvdeRen", ">" + exc.Message);
            }
        }
    }

}

/*
 * Reads the device clock for IDateTimeService, in local time and in UTC, as DateTime values or raw
 * ticks.
 */
using System;
using Services.CommonLogic.Common;

namespace EvdeRen.Data.Helpers
{
    // The phone's clock.
    public class MobileDateTimeService : IDateTimeService
    {
        public DateTime Now
        {
            get { return DateTime.Now; }
        }

        public DateTime UtcNow
        {
            get { return DateTime.UtcNow; }
        }

        /// <summary>
        /// Local ticks shift with the time zone, while UtcTicks does not; BankFactory stamps banks
        /// with UtcTicks.
        /// </summary>
        public long Ticks
        {
            get { return DateTime.Now.Ticks; }
        }

        public long UtcTicks
        {
            get { return DateTime.UtcNow.Ticks; }
        }
    }
}

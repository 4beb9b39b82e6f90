/*
 * Keeps the morning and evening reminder settings in an ISettingsStorage under fixed keys. Times
 * are saved as tick counts and read back as DateTime values. On first construction the init flag
 * in storage is unset, so defaults are written and then the flag is set; later instances keep the
 * stored values. RetentionNotifiactionTimes builds the list of enabled times, morning first.
 */
namespace EvdeRen.Logic
{
    using System;
    using System.Collections.Generic;

    public class NotificationServiceSettings : INotificationServiceSettings
    {
        /// <summary>
        /// Backing store for every property; each getter reads it and each setter writes to it at
        /// once.
        /// </summary>
        private readonly ISettingsStorage storage;

        public NotificationServiceSettings(ISettingsStorage storage)
        {
            this.storage = storage;
            // Storage must be assigned before this check, since the flag is read from it. Defaults
            // are written before the flag is set, so if a default write throws, the flag stays
            // false and the next construction retries.
            if (!IsInited)
            {
                ToDefault();
                IsInited = true;
            }
        }

        private bool IsInited
        {
            get { return this.storage.GetBool("NotificationServiceSettingsInited"); }
            set
            {
                this.storage.SetBool("NotificationServiceSettingsInited", value);
                Save();
            }
        }

        public bool EveningNotificationEnabled
        {
            get { return this.storage.GetBool("EveningNotificationEnabled"); }
            set
            {
                this.storage.SetBool("EveningNotificationEnabled", value);
                Save();
            }
        }

        public DateTime EveningNotificationTime
        {
            // Only Ticks is stored, so the Kind of the original value is lost and the result comes
            // back as DateTimeKind.Unspecified.
            get { return new DateTime(this.storage.GetLong("EveningNotificationTime")); }
            set
            {
                this.storage.SetLong("EveningNotificationTime", value.Ticks);
                Save();
            }
        }

        public bool MorningNotificationEnabled
        {
            get { return this.storage.GetBool("MorningNotificationEnabled"); }
            set
            {
                this.storage.SetBool("MorningNotificationEnabled", value);
                Save();
            }
        }

        public DateTime MorningNotificationTime
        {
            get { return new DateTime(this.storage.GetLong("MorningNotificationTime")); }
            set
            {
                this.storage.SetLong("MorningNotificationTime", value.Ticks);
                Save();
            }
        }

        /// <summary>
        /// A new list is built on each call. If both flags are off, the list is empty.
        /// </summary>
        public IEnumerable<DateTime> RetentionNotifiactionTimes
        {
            get
            {
                var result = new List<DateTime>();
                if (MorningNotificationEnabled)
                {
                    result.Add(MorningNotificationTime);
                }

                if (EveningNotificationEnabled)
                {
                    result.Add(EveningNotificationTime);
                }

                return result;
            }
        }

        /// <summary>
        /// Overwrites all four settings, whatever their current values, so calling it after setup
        /// discards the user's choices.
        /// </summary>
        public void ToDefault()
        {
            this.MorningNotificationEnabled = true;
            this.EveningNotificationEnabled = true;
            // The date part is 1 January of year 1, which is tick 0, so only the time of day
            // matters. For example, 12:00 is stored as 12 × 36,000,000,000 = 432,000,000,000
            // ticks.
            this.MorningNotificationTime = new DateTime(1, 1, 1, 12, 0, 0);
            this.EveningNotificationTime = new DateTime(1, 1, 1, 19, 0, 0);
        }

        private void Save()
        {
        }
    }
}

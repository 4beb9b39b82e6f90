/*
 * Manages short flash-sale windows defined by fixed start and end timestamps. A sale is active
 * when the current time falls inside any window and the user doesn't hold an unlimited license.
 * The premium pitch then shows at most once per calendar day. A deactivation notice fires once
 * after a pitched sale ends, with both flags kept in settings storage under their own keys.
 */
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using Services.CommonLogic.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Logic.SaleSpace
{
    public class SaleManager : ISaleManager
    {
        private const string RegularSaleLastDateShownKey = "RegularSaleLastDateShownKey";
        private const string RegularSaleLastStateKey = "RegularSaleLastStateKey";
        private readonly Dictionary<DateTime, DateTime> dateIntervals;
        private readonly IDateTimeService dateTimeService;
        private readonly ISettingsStorage settingsStorage;
        private readonly ILicenseManager licenseManager;

        public SaleManager(IDateTimeService dateTimeService, ISettingsStorage settingsStorage, ILicenseManager licenseManager)
        {
            this.licenseManager = licenseManager;
            this.settingsStorage = settingsStorage;
            this.dateTimeService = dateTimeService;
            // Keys are start times and values are end times; dictionary keys must be unique, so no
            // two windows can share a start.
            this.dateIntervals = new Dictionary<DateTime, DateTime>()
            {
                { new DateTime(2016, 11, 2, 17, 0, 0), new DateTime(2016, 11, 2, 22, 0, 0) },
                { new DateTime(2016, 11, 10, 12, 0, 0), new DateTime(2016, 11, 10, 17, 0, 0) },
                { new DateTime(2016, 11, 18, 15, 0, 0), new DateTime(2016, 11, 18, 20, 0, 0) },
                { new DateTime(2016, 11, 21, 19, 0, 0), new DateTime(2016, 11, 22, 0, 0, 0) },
                { new DateTime(2016, 11, 29, 14, 0, 0), new DateTime(2016, 11, 29, 19, 0, 0) }
            };
        }
        public bool IsSaleEnabled()
        {
            var now = dateTimeService.Now;
            // Both ends are inclusive, so the exact end instant still counts; for example, the
            // window ending at midnight includes 00:00:00 of the following day.
            var found = dateIntervals.Where(interval => now >= interval.Key && now <= interval.Value);

            return found.Any() && licenseManager.LicenseType != LicenseType.Unlimited;
        }

        public bool NeedShowPremiumPitch()
        {
            // IsSaleEnabled already excludes unlimited licenses, so that check carries into the
            // pitch decision.
            return this.IsSaleEnabled() && (dateTimeService.Now.Date - lastDatePitchShown.Date).TotalDays > 0;
        }

        private DateTime lastDatePitchShown
        {
            get
            {
                var storageValue = settingsStorage.GetLong(RegularSaleLastDateShownKey);
                // A stored zero means nothing was saved and is treated as never shown.
                return storageValue == 0 ? DateTime.MinValue : new DateTime(storageValue);
            }
            set
            {
                settingsStorage.SetLong(RegularSaleLastDateShownKey, value.Date.Ticks);
            }
        }

        public bool HasBeenDeactivated
        {
            get
            {
                // The flag is cleared after reporting so the notice fires once; showing a pitch in
                // a later window sets it again through SetPitchShown.
                var hasBeenDeactivated = !IsSaleEnabled() && settingsStorage.GetBool(RegularSaleLastStateKey);
                if (hasBeenDeactivated)
                {
                    settingsStorage.SetBool(RegularSaleLastStateKey, false);
                }
                return hasBeenDeactivated;
            }
        }

        public void SetPitchShown()
        {
            lastDatePitchShown = dateTimeService.Now;
            settingsStorage.SetBool(RegularSaleLastStateKey, true);
        }
    }
}

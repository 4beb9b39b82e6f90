/*
 * Tracks a seasonal sale for the UI: whether its interface is available, whether a once-per-day
 * pitch should appear, and one-shot change notices. State lives in settings storage under fixed
 * keys, and sale activity comes from the remote sale setting. Unlimited-license users never get
 * the pitch. SetPitchShown must be called after showing the pitch, because it records the day and
 * arms the later deactivation notice.
 */
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using Logic.RemoteConfig.Settings;
using Services.CommonLogic.Common;
using System;

namespace Logic.HalloweenSale
{
    public class HalloweenSaleManager : IHalloweenSaleManager
    {
        private const string InterfaceAvailableKey = "InterfaceAvailableKey";
        private const string LastDatePitchShownKey = "LastDatePitchShownKey";
        private const string LastInterfaceAvailableValueKey = "LastInterfaceAvailableValueKey";
        private const string NeedShowRebootPopupKey = "NeedShowRebootPopupKey";
        private const string HelloweenSaleLastStateKey = "HelloweenSaleLastStateKey";
        private readonly IRemoteSetting<Evderen.Services.CommonLogic.RemoteConfig.Sale> saleSetting;
        private readonly IDateTimeService dateTimeService;
        private readonly ISettingsStorage settingsStorage;
        private readonly ILicenseManager licenseManager;



        public HalloweenSaleManager(IRemoteSetting<global::Evderen.Services.CommonLogic.RemoteConfig.Sale> saleSetting, IDateTimeService dateTimeService, ISettingsStorage settingsStorage, ILicenseManager licenseManager)
        {
            this.licenseManager = licenseManager;
            this.settingsStorage = settingsStorage;
            this.dateTimeService = dateTimeService;
            this.saleSetting = saleSetting;
        }

        public bool InterfaceAvailable
        {
            get
            {
                // The stored flag alone is not enough: after a fixed cutoff date the interface
                // reports unavailable whatever the flag says.
                return settingsStorage.GetBool(InterfaceAvailableKey) && (dateTimeService.Now.Date <= new DateTime(2016, 11, 30).Date);
            }
            set
            {
                settingsStorage.SetBool(InterfaceAvailableKey, value);
            }
        }

        public bool NeedToShowPitch()
        {
            // Comparing dates rather than times limits the pitch to once per calendar day; before
            // any pitch the last date is MinValue, so the difference is large and positive.
            return licenseManager.LicenseType != LicenseType.Unlimited && IsSaleEnabled() && (dateTimeService.Now.Date - lastDatePitchShown.Date).TotalDays > 0;
        }

        private DateTime lastDatePitchShown
        {
            get
            {
                var storageValue = settingsStorage.GetLong(LastDatePitchShownKey);
                // A stored zero is treated as never shown.
                return storageValue == 0 ? DateTime.MinValue : new DateTime(storageValue);
            }
            set
            {
                // Only the date part is stored, so the time of day is dropped.
                settingsStorage.SetLong(LastDatePitchShownKey, value.Date.Ticks);
            }
        }

        public bool InterfaceHasBeenEnabled
        {
            get
            {
                var lastAvailable = settingsStorage.GetBool(LastInterfaceAvailableValueKey);
                // Reading this property has a side effect: it saves the current value, so it
                // reports true once after any change in either direction and false on the next
                // read.
                if (lastAvailable != InterfaceAvailable)
                {
                    settingsStorage.SetBool(LastInterfaceAvailableValueKey, InterfaceAvailable);
                    return true;
                }

                return false;
            }
        }

        public bool HasBeenDeactivated
        {
            get
            {
                // True only when a pitch was shown during an active sale and the sale has since
                // ended; the flag is then cleared so the notice fires once.
                var hasBeenDeactivated = !IsSaleEnabled() && settingsStorage.GetBool(HelloweenSaleLastStateKey);
                if (hasBeenDeactivated)
                {
                    settingsStorage.SetBool(HelloweenSaleLastStateKey, false);
                }
                return hasBeenDeactivated;
            }
        }

        public bool IsSaleEnabled()
        {
            return saleSetting.GetValue().Enabled;
        }

        public long GetEndSaleTicks()
        {
            return saleSetting.GetValue().ExpirationDateTimestamp;
        }

        public void SetPitchShown()
        {
            lastDatePitchShown = dateTimeService.Now;
            settingsStorage.SetBool(HelloweenSaleLastStateKey, true);
        }
    }
}

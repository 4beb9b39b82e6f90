/*
 * Decides which purchase and premium-screen variants a user sees. Two answers are fixed constants.
 * The renewable-purchase answer is rolled once against a remotely configured percentage and
 * persisted in settings storage, so later calls reuse it. It is then forced off whenever the
 * remote sale setting reports an active sale.
 */
using Evderen.Services.CommonLogic.RemoteConfig;
using Logic.RemoteConfig.Settings;
using System;

namespace EvdeRen.Logic.ABTesting
{
    public class AbTestingService : IAbTestingService
    {
        private const string TrialSubscriptionAbTestAlreadyDefinedKey = "TrialSubscriptionAbTestAlreadyDefinedKey";
        private const string TrialSubscriptionAbTestValueKey = "TrialSubscriptionAbTestValueKey";
        private readonly ISettingsStorage settingsStorage;
        private readonly IRemoteSetting<AutoRenewableABTestPercent> abPercentSetting;
        private readonly IRemoteSetting<Sale> saleSetting;


        public AbTestingService(ISettingsStorage settingsStorage, IRemoteSetting<AutoRenewableABTestPercent> abPercentSetting, IRemoteSetting<Sale> saleSetting)
        {
            this.saleSetting = saleSetting;
            this.abPercentSetting = abPercentSetting;
            this.settingsStorage = settingsStorage;
        }

        public bool ShowNewPremiumScreen()
        {
            return true;
        }

        public bool ShowNewPrices()
        {
            return false;
        }

        public bool IsPurchasesRenewable()
        {
            var trialSubscriptionAbTestAlreadyDefined = settingsStorage.GetBool(TrialSubscriptionAbTestAlreadyDefinedKey);
            bool value = false;

            if (trialSubscriptionAbTestAlreadyDefined)
            {
                value = settingsStorage.GetBool(TrialSubscriptionAbTestValueKey);
            }
            else
            {
                Random r = new Random();
                // Next's upper bound is exclusive, so percent is 1 to 100; with the default of 20
                // percent, rolls 1 through 20 give true and the rest give false.
                int percent = r.Next(1, 101);
                value = percent <= GetRenewablePurchasePercent();
                // Both keys are written after the roll, so every later call reads the stored
                // result; a later remote change to the percentage doesn't re-roll a user who
                // already has one.
                settingsStorage.SetBool(TrialSubscriptionAbTestAlreadyDefinedKey, true);
                settingsStorage.SetBool(TrialSubscriptionAbTestValueKey, value);
            }

            // An enabled sale returns false without touching the stored roll, so the user's
            // variant comes back once the sale is off.
            return !saleSetting.GetValue().Enabled ? value : false;
        }

        private int GetRenewablePurchasePercent()
        {
            return abPercentSetting.GetValue().Percent;
        }
    }
}

/*
 * Remote setting holding the percentage of users placed in the renewable-purchase test. Save keeps
 * the raw JSON string from the server, and GetValue deserializes it on each call. When nothing has
 * been stored, GetValue falls back to 20 percent.
 */
using EvdeRen.Logic;
using EvdeRen.Logic.Serialization;
using Evderen.Services.CommonLogic.RemoteConfig;
using Logic.RemoteConfig.Settings;
using System;

namespace Logic.RemoteConfig.Settings
{

    public class AutoRenewableABTestPercentSetting : IRemoteSetting<AutoRenewableABTestPercent>, IRemoteSetting
    {
        private const string Name = "AutoRenewableABTestPercent";
        private const string AutoRenewableABTestPercentKey = "AutoRenewableABTestPercentKey";
        private readonly IJsonSerializer jsonSerializer;
        private readonly ISettingsStorage settingsStorage;

        public AutoRenewableABTestPercentSetting(IJsonSerializer jsonSerializer, ISettingsStorage settingsStorage)
        {
            this.settingsStorage = settingsStorage;
            this.jsonSerializer = jsonSerializer;
        }

        public bool IsForSetting(string name)
        {
            // Matching uses string.Equals, so it is exact and case-sensitive.
            return Name.Equals(name);
        }

        public void Save(string jsonValue)
        {
            Console.WriteLine("We are saving this damn variable in SharedPreference");
            // The JSON is stored as received and only parsed when GetValue runs.
            settingsStorage.SetString(AutoRenewableABTestPercentKey, jsonValue);
        }

        public AutoRenewableABTestPercent GetValue()
        {
            var storageValue = settingsStorage.GetString(AutoRenewableABTestPercentKey);
            if (string.IsNullOrEmpty(storageValue))
            {
                return new AutoRenewableABTestPercent { Percent = 20 };
            }

            return jsonSerializer.DeserializeObject<AutoRenewableABTestPercent>(storageValue);
        }

        /// <summary>
        /// The explicit implementation gives callers holding the non-generic interface the same
        /// value, typed as object.
        /// </summary>
        object IRemoteSetting.GetValue()
        {
            return this.GetValue();
        }
    }

}

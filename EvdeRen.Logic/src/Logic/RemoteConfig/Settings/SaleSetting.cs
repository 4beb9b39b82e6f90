/*
 * Remote setting for the sale window. Values received from the server are stored under its storage
 * key. GetValue builds its result from the current date alone: the sale is enabled from one fixed
 * date through another, both inclusive, with a fixed expiration timestamp.
 */
using EvdeRen.Logic;
using EvdeRen.Logic.Serialization;
using Evderen.Services.CommonLogic.RemoteConfig;
using Logic.RemoteConfig.Settings;
using Services.CommonLogic.Common;
using System;

namespace Logic.RemoteConfig.Settings
{
    public class SaleSetting : IRemoteSetting<Sale>, IRemoteSetting
    {
        private const string Name = "SaleSetting";
        private const string SaleSettingStorageKey = "SaleSettingStorageKey";

        private readonly ISettingsStorage settingsStorage;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IDateTimeService dateTimeService;


        public SaleSetting(IJsonSerializer jsonSerializer, ISettingsStorage settingsStorage, IDateTimeService dateTimeService)
        {
            this.dateTimeService = dateTimeService;
            this.jsonSerializer = jsonSerializer;
            this.settingsStorage = settingsStorage;
        }

        public Sale GetValue()
        {
            // Both bounds compare whole dates, so the sale covers every moment of the first and
            // last day; ExpirationDateTimestamp holds DateTime ticks, not Unix time.
            return new Sale()
            {
                Enabled = dateTimeService.Now.Date >= new DateTime(2016, 10, 26).Date && dateTimeService.Now.Date <= new DateTime(2016, 10, 31).Date,
                ExpirationDateTimestamp = new DateTime(2016, 10, 30).Date.Ticks
            };
        }

        public bool IsForSetting(string name)
        {
            // This is the name the remote config service matches against to route incoming values
            // here.
            return Name.Equals(name);
        }

        public void Save(string jsonValue)
        {
            // The saved string isn't read back by GetValue.
            settingsStorage.SetString(SaleSettingStorageKey, jsonValue);
        }

        object IRemoteSetting.GetValue()
        {
            return this.GetValue();
        }
    }
}

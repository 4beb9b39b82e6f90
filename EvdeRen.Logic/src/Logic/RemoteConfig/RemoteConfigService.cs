/*
 * Pulls changed remote settings from the server and hands each one to the local setting object
 * that claims its name. GetUpdates sends the last stored sync timestamp. On success, the
 * completion callback stores the server's new timestamp and saves each value. Names that no
 * registered setting claims are skipped, so an unknown server setting doesn't stop the rest.
 */
using EvdeRen.Logic;
using Logic.RemoteConfig.Protocol;
using Logic.RemoteConfig.Settings;
using Proto;
using System;
using System.Collections.Generic;

namespace Logic.RemoteConfig
{
    public class RemoteConfigService : IRemoteConfigService
    {
        private const string RemoteConfigLastSyncTimestampKey = "RemoteConfigLastSyncTimestampKey";
        private readonly IRemoteConfigProtocol remoteConfigProtocol;
        private readonly ISettingsStorage settingsStorage;
        private readonly IEnumerable<IRemoteSetting> remoteSettings;



        public RemoteConfigService(ISettingsStorage settingsStorage, IRemoteConfigProtocol remoteConfigProtocol, IEnumerable<IRemoteSetting> remoteSettings)
        {
            this.settingsStorage = settingsStorage;
            this.remoteSettings = remoteSettings;
            this.remoteConfigProtocol = remoteConfigProtocol;
        }

        private long LastSyncTimeStamp
        {
            get
            {
                return settingsStorage.GetLong(RemoteConfigLastSyncTimestampKey);
            }
            set
            {
                settingsStorage.SetLong(RemoteConfigLastSyncTimestampKey, value);
            }
        }

        public void GetUpdates()
        {
            // The response arrives through OnGetUpdatesCompleted rather than as a return value.
            remoteConfigProtocol.GetUpdates(LastSyncTimeStamp, OnGetUpdatesCompleted);
        }

        private void OnGetUpdatesCompleted(GetRemoteConfigUpdatesCompletedEventArgs args)
        {
            // On failure or a missing response nothing changes, including the timestamp, so the
            // next GetUpdates sends the same timestamp again.
            if (args.HasResponse && args.Result == Proto.Result.OK)
            {
                var collection = args.Response.SettingsList;
                LastSyncTimeStamp = args.Response.Timestamp;
                foreach (var item in collection)
                {
                    var suitableSetting = GetSuitableSetting(item.Name);
                    if (suitableSetting == null)
                    {
                        Console.WriteLine("Client does not know anything about this setting, not critical error. so writeline is enough");
                        continue;
                    }

                    suitableSetting.Save(item.Value);
                }
            }
        }

        private IRemoteSetting GetSuitableSetting(string name)
        {
            // First match wins: if two settings claim the same name, only the earlier one in the
            // enumeration receives the value.
            foreach (var item in remoteSettings)
            {
                if (item.IsForSetting(name))
                    return item;
            }

            return null;
        }
    }
}

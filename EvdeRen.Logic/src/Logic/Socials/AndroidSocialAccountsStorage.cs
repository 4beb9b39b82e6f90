/*
 * Keeps one social account per service type in memory and persists the whole map as JSON under a
 * single settings key. The constructor reloads that map and keeps an empty one when the key is
 * missing or deserializes to null. Save builds an account whose expiry is counted from the current
 * UTC time, replaces any entry for the same type, and writes the map back.
 */
using System;
using System.Collections.Generic;

using EvdeRen.Logic;
using EvdeRen.Logic.Serialization;

namespace Logic.Socials
{
    public class AndroidSocialAccountsStorage : ISocialAccountsStorage
    {
        readonly ISettingsStorage _settingsStorage;
        readonly IJsonSerializer _jsonSerializer;

        Dictionary<SocialServiceType, SocialAccount> _accounts = new Dictionary<SocialServiceType, SocialAccount>();
        
        public const string SocialAccountStorageKey = "social_account_storage_key";

        public AndroidSocialAccountsStorage(ISettingsStorage settingsStorage, IJsonSerializer jsonSerializer)
        {
            _jsonSerializer = jsonSerializer;
            _settingsStorage = settingsStorage;
                
            var str = _settingsStorage.GetString(SocialAccountStorageKey);
            if (!string.IsNullOrEmpty (str)) 
            {
                var dict = _jsonSerializer.DeserializeObject<Dictionary<SocialServiceType, SocialAccount>> (str);
                if (dict != null) {
                    _accounts = dict;
                }
            }
        }

        #region ISocialAccountsStorage implementation

        public SocialAccount Get(SocialServiceType type)
        {
            Console.WriteLine ("************ AndroidSocialAccountsStorage :: Get, type={0}", type);
            // Returns null instead of throwing when no account is stored for the type.
            return _accounts.ContainsKey(type) ? _accounts[type] : null;
        }

        public void Save(SocialServiceType type, string token, long expiresIn)
        {
            // ExpiredDate holds absolute UTC ticks. For example, expiresIn 86400 sets it one day
            // ahead, and SocialAccount.Expired compares it with the current UTC ticks.
            var account = new SocialAccount(){ Token = token, Type = type, ExpiredDate = DateTime.UtcNow.AddSeconds(expiresIn).Ticks };
            Save(account);
        }

        #endregion

        void Save(SocialAccount account)
        {
            // Removing first lets Add replace an existing entry instead of throwing on a duplicate
            // key.
            if (_accounts.ContainsKey(account.Type))
                _accounts.Remove(account.Type);
            _accounts.Add(account.Type, account);
            // The whole map is serialized on every save, so the stored JSON always matches the
            // in-memory accounts.
            _settingsStorage.SetString(SocialAccountStorageKey, _jsonSerializer.SerializeObject(_accounts));
        }
    }
}

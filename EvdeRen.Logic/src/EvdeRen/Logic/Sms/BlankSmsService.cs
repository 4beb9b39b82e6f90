/*
 * Implements ISmsService as a no-op. Adding, updating, declining, deleting and sending to the
 * server do nothing, and every list query returns a new empty list. GetByUid returns a new default
 * SmsMetaInfo, and Exists is always false.
 */
using EvdeRen.Data.Sms;
using System.Collections.Generic;

namespace EvdeRen.Logic.Sms
{
    public class BlankSmsService : ISmsService
    {
        public BlankSmsService()
        {
        }

        public void Add(SmsMetaInfo sms)
        {
        }

        public void Update(SmsMetaInfo sms)
        {
        }

        /// <summary>
        /// Returns a new object for any uid and never null, even though Exists reports false for
        /// the same uid.
        /// </summary>
        public SmsMetaInfo GetByUid(string uid)
        {
            return new SmsMetaInfo();
        }

        public IList<SmsMetaInfo> GetAll()
        {
            return new List<SmsMetaInfo>();
        }

        public List<SmsMetaInfo> GetFailedSms()
        {
            return new List<SmsMetaInfo>();
        }

        public List<SmsMetaInfo> GetRecognizedSms()
        {
            return new List<SmsMetaInfo>();
        }

        public List<SmsMetaInfo> GetAllButRecognized()
        {
            return new List<SmsMetaInfo>();
        }

        public List<SmsMetaInfo> GetRecognizedSmsForAccount(string categoryUid)
        {
            return new List<SmsMetaInfo>();
        }

        public void SendSmsToServer(List<SmsMetaInfo> smsMetaInfoList)
        {
        }

        public void SendSmsToServer(SmsMetaInfo smsMetaInfo)
        {
        }

        public void DeleteIfExists(string uid)
        {
        }

        public void Decline(string uid)
        {
        }

        public bool Exists(string uid)
        {
            return false;
        }

        /// <summary>
        /// Reports the SMS feature as unavailable for every locale, including null or empty ones,
        /// because the argument is not read.
        /// </summary>
        public bool IsSmsFeatureAvailable(string locale)
        {
            return false;
        }
    }
}

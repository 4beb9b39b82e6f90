/*
 * Stores SMS meta information and queries it, including recognized messages overall or for one
 * account category. Single messages can be declined, deleted if present, or sent to the server,
 * and a locale check decides whether the SMS feature is available.
 */
namespace EvdeRen.Logic.Sms
{
    using System.Collections.Generic;

    using EvdeRen.Data.Sms;

    public interface ISmsService
    {
        void Add(SmsMetaInfo sms);

        void Update(SmsMetaInfo sms);

        SmsMetaInfo GetByUid(string uid);

        IList<SmsMetaInfo> GetAll();

        List<SmsMetaInfo> GetRecognizedSms();

        List<SmsMetaInfo> GetRecognizedSmsForAccount(string categoryUid);

        void SendSmsToServer(SmsMetaInfo smsMetaInfo);

        void DeleteIfExists(string uid);

        void Decline(string uid);

        bool Exists(string uid);

        bool IsSmsFeatureAvailable(string locale);
    }
}

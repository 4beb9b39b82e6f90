/*
 * Storage contract for data read from bank SMS. It can list messages that were recognized but not
 * yet sent, either all of them or those for one account's category uid, and offers insert, update,
 * delete and clear.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Sms
{
    public interface ISmsMetaInfoRepository
    {
        SmsMetaInfo Get(string uid);

        IList<SmsMetaInfo> GetAll();

        IList<SmsMetaInfo> GetRecognizedSms();

        IList<SmsMetaInfo> GetRecognizedSmsForAccount(string categoryUid);

        bool Exists(string uid);

        void Insert(SmsMetaInfo smsMetaInfo);

        void Update(SmsMetaInfo smsMetaInfo);

        void Delete(SmsMetaInfo smsMetaInfo);

        void Clear();
    }
}

/*
 * Reads parsed SMS records, either all of them or only those with status
 * RecognizedNotSentToServer, optionally narrowed to one category uid. Every query sorts by Date
 * ascending.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Sms
{
    public class SmsMetaInfoRepository : Repository<SmsMetaInfo>, ISmsMetaInfoRepository
    {
        private const string SelectRecognized = "SELECT * FROM [SmsMetaInfo] WHERE [Status] = ?";

        public SmsMetaInfoRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IList<SmsMetaInfo> GetAll()
        {
            return Query("SELECT * FROM [SmsMetaInfo] ORDER BY [Date]");
        }

        public IList<SmsMetaInfo> GetRecognizedSms()
        {
            // The status is compared as its int value, which is 1 for RecognizedNotSentToServer.
            return Query(SelectRecognized + " ORDER BY [Date]", (int)SmsParsingStatus.RecognizedNotSentToServer);
        }

        public IList<SmsMetaInfo> GetRecognizedSmsForAccount(string categoryUid)
        {
            // Arguments bind in the order of the ? marks: the status first, then the category uid.
            return Query(SelectRecognized + " AND [CategoryUid] = ? ORDER BY [Date]", (int)SmsParsingStatus.RecognizedNotSentToServer, categoryUid);
        }
    }
}

/*
 * Stores SMS parsing patterns and looks them up by uid, by bank, or by bank plus a PatternPurpose.
 * CheckUpdates takes bank ids, and the settable LastUpdateTimeStamp holds a unix timestamp.
 */
namespace EvdeRen.Logic.Sms
{
    using System.Collections.Generic;

    using EvdeRen.Data.Sms;

    public interface IPatternService
    {
        /// <summary>
        /// Date in unix timestamp format when patterns were updated last time
        /// </summary>
        long LastUpdateTimeStamp { get; set; }

        void Insert(Pattern pattern);

        void Update(Pattern pattern);

        void Delete(Pattern pattern);

        bool Exists(Pattern pattern);

        Pattern GetByUid(string uid);

        IEnumerable<Pattern> SelectByBank(string bankUid);

        IEnumerable<Pattern> SelectByBankWithPurpose(string bankUid, PatternPurpose purpose);

        IEnumerable<Pattern> SelectAll();

        void CheckUpdates(IEnumerable<string> bankIds);
    }
}

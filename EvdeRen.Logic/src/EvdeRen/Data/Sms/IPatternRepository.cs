/*
 * Storage contract for SMS patterns, selected by bank and optionally by purpose. In the
 * implementation the by-bank selects skip patterns flagged as deleted, while GetAll returns them
 * too.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Sms
{
    public interface IPatternRepository
    {
        Pattern Get(string uid);

        IEnumerable<Pattern> GetAll();

        IEnumerable<Pattern> SelectByBank(string bankUid);

        IEnumerable<Pattern> SelectByBankWithPurpose(string bankUid, PatternPurpose purpose);

        bool Exists(string uid);

        void Insert(Pattern pattern);

        void Update(Pattern pattern);

        void Delete(Pattern pattern);

        void Clear();
    }
}

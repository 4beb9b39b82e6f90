/*
 * Implements IPatternService with no storage. Inserts, updates, deletes and update checks do
 * nothing, list queries return empty lists, GetByUid returns a new default Pattern, and Exists is
 * always false.
 */
using System.Collections.Generic;
using EvdeRen.Data.Sms;

namespace EvdeRen.Logic.Sms
{
    public class BlankPatternService : IPatternService
    {
        public BlankPatternService()
        {
        }

        public void Insert(Pattern pattern)
        {
        }

        public void Update(Pattern pattern)
        {
        }

        public void Delete(Pattern pattern)
        {
        }

        public bool Exists(Pattern pattern)
        {
            return false;
        }

        public Pattern GetByUid(string uid)
        {
            return new Pattern();
        }

        public IEnumerable<Pattern> SelectByBank(string bankUid)
        {
            return new List<Pattern>();
        }

        public IEnumerable<Pattern> SelectByBankWithPurpose(string bankUid, PatternPurpose purpose)
        {
            return new List<Pattern>();
        }

        public IEnumerable<Pattern> SelectAll()
        {
           return new List<Pattern>();
        }

        private long _lastUpdateTimeStamp;
        /// <summary>
        /// The getter returns 0 whatever was assigned. The setter keeps the value in
        /// _lastUpdateTimeStamp, which nothing else reads.
        /// </summary>
        public long LastUpdateTimeStamp { get { return 0; }set { _lastUpdateTimeStamp = value; } }

        public void CheckUpdates(IEnumerable<string> bankIds)
        {
        }
    }
}

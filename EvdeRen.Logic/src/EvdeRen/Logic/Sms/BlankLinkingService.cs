/*
 * Implements ILinkingService with no storage. Every write is a no-op, list queries return new
 * empty lists, lookups return a new default Linking, the linking string is empty, and IsAny and
 * IsDuplicate are always false. Nothing written here is ever read back.
 */
using System.Collections.Generic;
using EvdeRen.Data.Sms;

namespace EvdeRen.Logic.Sms
{
    public class BlankLinkingService : ILinkingService
    {
        public void DeleteForCategory(string categoryUid)
        {
        }

        public Linking Create(string categoryUid, string bankAddress, string cardNumber)
        {
            return new Linking();
        }

        public void Update(Linking linking)
        {
        }

        public void Update(string linkingId, string categoryUid, string bankAddress, string cardNumber)
        {
        }

        public void Delete(Linking linking)
        {
        }

        public IEnumerable<Linking> SelectByCategory(string categoryUid)
        {
            return new List<Linking>();
        }

        public IEnumerable<Linking> SelectByBank(string bankUid)
        {
            return new List<Linking>();
        }

        public IEnumerable<Linking> SelectAll()
        {
            return new List<Linking>();
        }

        public Linking Find(string id)
        {
            return new Linking();
        }

        public string GetLinkingStringForCategory(string categoryUid)
        {
           return string.Empty;
        }

        /// <summary>
        /// Returns a new non-null Linking for any arguments, while IsDuplicate answers false for
        /// the same arguments. A caller that treats a non-null FindDuplicate result as a duplicate
        /// therefore gets a different answer from IsDuplicate.
        /// </summary>
        public Linking FindDuplicate(string categoryUid, string bankAddress, string number, string linkingId = "")
        {
            return new Linking();
        }

        public bool IsDuplicate(string categoryUid, string bankAddress, string number, string linkingId = "")
        {
           return false;
        }

        public bool IsAny()
        {
            return false;
        }
    }
}

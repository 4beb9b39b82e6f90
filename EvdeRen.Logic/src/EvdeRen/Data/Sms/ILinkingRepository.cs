/*
 * Storage contract for links from card numbers to accounts. It looks them up by bank or by
 * category, checks whether any row exists, and offers insert, update, delete and clear.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Sms
{
    public interface ILinkingRepository
    {
        Linking Get(string uid);

        IEnumerable<Linking> GetAll();

        IEnumerable<Linking> SelectByBank(string bankUid);

        IEnumerable<Linking> SelectByCategory(string categoryUid);

        bool IsAny();

        void Insert(Linking linking);

        void Update(Linking linking);

        void Delete(Linking linking);

        void Clear();
    }
}

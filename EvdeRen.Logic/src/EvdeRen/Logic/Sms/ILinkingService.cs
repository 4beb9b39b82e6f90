/*
 * Manages linkings, each built from a category uid, a bank address and a card number. Linkings can
 * be created, updated as an object or by id, deleted one at a time or per category, and looked up
 * by category, bank, id or in full.
 */
namespace EvdeRen.Logic.Sms
{
    using System.Collections.Generic;

    using EvdeRen.Data.Sms;

    public interface ILinkingService
    {
        Linking Create(string categoryUid, string bankAddress, string cardNumber);

        void Update(Linking linking);

        void Update(string linkingId, string categoryUid, string bankAddress, string cardNumber);

        void Delete(Linking linking);

        void DeleteForCategory(string categoryUid);

        IEnumerable<Linking> SelectByCategory(string categoryUid);

        IEnumerable<Linking> SelectByBank(string bankUid);

        IEnumerable<Linking> SelectAll();

        Linking Find(string id);

        /// <summary>
        /// Returns a single string describing the linkings of one category.
        /// </summary>
        string GetLinkingStringForCategory(string categoryUid);
        
        /// <summary>
        /// FindDuplicate returns the matching Linking, while IsDuplicate returns only a bool. Both
        /// take the same arguments, with linkingId defaulting to an empty string.
        /// </summary>
        Linking FindDuplicate(string categoryUid, string bankAddress, string number, string linkingId = "");

        bool IsDuplicate(string categoryUid, string bankAddress, string number, string linkingId = "");

        /// <summary>
        /// Takes no filter, so it concerns all stored linkings.
        /// </summary>
        bool IsAny();
    }
}

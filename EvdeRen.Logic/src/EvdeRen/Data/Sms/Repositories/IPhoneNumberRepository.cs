/*
 * Lists the sender phone numbers recorded for a bank and can remove all of them.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Sms.Repositories
{
    public interface IPhoneNumberRepository
    {
        IEnumerable<PhoneNumber> GetForBank(string bankUid);

        void Clear();
    }
}

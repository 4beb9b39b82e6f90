/*
 * Finds a bank's sender numbers with one parameterized query on BankUid through the Repository
 * base. PhoneNumber marks that column as indexed.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data.Sms.Repositories
{
    public class PhoneNumberRepository : Repository<PhoneNumber>, IPhoneNumberRepository
    {
        public PhoneNumberRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IEnumerable<PhoneNumber> GetForBank(string bankUid)
        {
            return Query("SELECT * FROM [PhoneNumber] WHERE [BankUid] = ?", bankUid);
        }
    }
}

/*
 * Reads Bank rows with parameterized SQL through the base Query.
 */
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Sms;

namespace EvdeRen.Data
{
    public class BankRepository : Repository<Bank>, IBankRepository
    {
        public BankRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public override Bank Get(string uid)
        {
            return Query("SELECT * FROM [Bank] WHERE [Uid] = ?", uid).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when no bank has this number; when several do, it returns the first row
        /// SQLite yields, as the query has no ORDER BY.
        /// </summary>
        public Bank GetByPhoneNumber(string phoneNumber)
        {
            return Query("SELECT * FROM [Bank] WHERE [PhoneNumber] = ?", phoneNumber).FirstOrDefault();
        }

        public IEnumerable<Bank> GetAll()
        {
            return Query("SELECT * FROM [Bank]");
        }
    }
}

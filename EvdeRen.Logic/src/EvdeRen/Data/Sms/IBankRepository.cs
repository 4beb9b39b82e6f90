/*
 * Storage contract for banks: look up by uid or by sender phone number, list all, check existence,
 * insert, update, delete, and remove every row.
 */
using System.Collections.Generic;

namespace EvdeRen.Data.Sms
{
    public interface IBankRepository
    {
        Bank Get(string uid);

        Bank GetByPhoneNumber(string phoneNumber);

        IEnumerable<Bank> GetAll();

        bool Exists(string uid);

        void Insert(Bank bank);

        void Update(Bank bank);

        void Delete(Bank bank);

        void Clear();
    }
}

/*
 * Stands in for IBankService without doing anything. Queries return empty lists or newly created
 * default Bank objects, writes and server calls do nothing, and Exists is always false.
 */
using EvdeRen.Data.Sms;
using System.Collections.Generic;

namespace EvdeRen.Logic.Sms
{
    public class BlankBankService : IBankService
    {
        public IEnumerable<Bank> SelectAll()
        {
            return new List<Bank>();
        }

        public void Insert(Bank bank)
        {
        }

        public void Update(Bank bank)
        {
        }

        public void Delete(Bank bank)
        {
        }

        public bool Exists(Bank bank)
        {
            return false;
        }

        /// <summary>
        /// Returns a fresh empty Bank for any phone number and never null, so a null check cannot
        /// tell a known number from an unknown one.
        /// </summary>
        public Bank CreateBankIfNeeded(string phoneNumber)
        {
            return new Bank();
        }

        public Bank FindByPhoneNumber(string phoneNumber)
        {
            return new Bank();
        }

        public Bank FindByUid(string uid)
        {
            return new Bank();
        }

        public void GetBanksFromServer()
        {
        }

        public void SaveBankNumbersToUpdateFromServer(IList<string> bankNumbers)
        {
        }

        public void CreateGeneralBank()
        {
        }
    }
}

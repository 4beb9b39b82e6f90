/*
 * Manages stored SMS banks: insert, update, delete, existence checks, and lookups by phone number
 * or uid. It can also create a bank for a phone number when needed, fetch banks from a server,
 * record bank numbers to update from the server, and create a general bank.
 */
namespace EvdeRen.Logic.Sms
{
    using System.Collections.Generic;

    using EvdeRen.Data.Sms;

    public interface IBankService
    {
        void Insert(Bank bank);

        void Update(Bank bank);

        void Delete(Bank bank);

        bool Exists(Bank bank);

        Bank CreateBankIfNeeded(string phoneNumber);

        IEnumerable<Bank> SelectAll();

        Bank FindByPhoneNumber(string phoneNumber);

        Bank FindByUid(string uid);

        void GetBanksFromServer();

        void SaveBankNumbersToUpdateFromServer(IList<string> bankNumbers);

        void CreateGeneralBank();
    }
}

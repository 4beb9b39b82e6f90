/*
 * Stores linkings of a category to a bank and a card number through the repository, adding a
 * duplicate check, a display string, and removal of a category's linkings together with its
 * recognized SMS records. Most methods pass straight to ILinkingRepository.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Factory;

namespace EvdeRen.Logic.Sms
{
    public class LinkingService : ILinkingService
    {
        private const string Tag = "LinkingService";

        private readonly ILinkingRepository repository;
        private readonly ILinkingFactory linkingFactory;
        private readonly ISmsService smsService;

        public LinkingService(ILinkingRepository repository, ILinkingFactory linkingFactory, ISmsService smsService)
        {
            this.smsService = smsService;
            this.linkingFactory = linkingFactory;
            this.repository = repository;
        }

        public Linking Create(string categoryUid, string bankUid, string cardNumber)
        {
            Linking linking = linkingFactory.Create(categoryUid, bankUid, cardNumber);
            repository.Insert(linking);
            return linking;
        }

        public void Update(string linkingUid, string categoryUid, string bankUid, string cardNumber)
        {
            // The linking is loaded by uid and its category, bank and number are overwritten, so
            // all three must be given even when only one changes.
            Linking linking = repository.Get(linkingUid);
            linking.CategoryUid = categoryUid;
            linking.BankUid = bankUid;
            linking.Number = cardNumber;
            repository.Update(linking);
        }

        public void Update(Linking linking)
        {
            repository.Update(linking);
        }

        public void Delete(Linking linking)
        {
            repository.Delete(linking);
        }

        public void DeleteForCategory(string categoryUid)
        {
            // Linkings are deleted one by one, then the recognized SMS records of the category are
            // deleted through the SMS service.
            IEnumerable<Linking> loadedLinkings = SelectByCategory(categoryUid);
            foreach (Linking linking in loadedLinkings)
            {
                Delete(linking);
            }
            List<SmsMetaInfo> smsForAccount = smsService.GetRecognizedSmsForAccount(categoryUid);
            foreach (var smsMetaInfo in smsForAccount)
            {
                smsService.DeleteIfExists(smsMetaInfo.Uid);
            }
        }

        public IEnumerable<Linking> SelectByCategory(string categoryUid)
        {
            return repository.SelectByCategory(categoryUid);
        }

        public IEnumerable<Linking> SelectByBank(string bankUid)
        {
            return repository.SelectByBank(bankUid);
        }

        public IEnumerable<Linking> SelectAll()
        {
            return repository.GetAll();
        }

        public Linking Find(string id)
        {
            return repository.Get(id);
        }

        public string GetLinkingStringForCategory(string categoryUid)
        {
            // Numbers are joined with a comma and space, e.g. "1234, 5678"; a category without
            // linkings yields an empty string.
            return string.Join(", ", SelectByCategory(categoryUid).Select(l => l.Number));
        }

        public bool IsDuplicate(string categoryUid, string bankUid, string number, string linkingId = "")
        {
            return FindDuplicate(categoryUid, bankUid, number, linkingId) != null;
        }

        public Linking FindDuplicate(string categoryUid, string bankUid, string number, string linkingId = "")
        {
            // A duplicate is any linking with the same bank and number; linkingId excludes the
            // linking being edited so it does not match itself, and the default empty string
            // excludes nothing unless a stored uid is empty.
            return SelectAll().FirstOrDefault((x => (x.Uid != linkingId) && (x.BankUid == bankUid) && (x.Number == number)));
        }

        public bool IsAny()
        {
            return repository.IsAny();
        }
    }
}

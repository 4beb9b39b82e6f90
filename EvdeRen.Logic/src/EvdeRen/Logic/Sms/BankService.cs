/*
 * Keeps local bank records in step with the server and seeds a built-in general bank with its
 * parsing patterns. A bank first made locally from a phone number is queued by number and
 * requested from the server; when the reply arrives its local uid is swapped for the server id,
 * its linkings are re-pointed, and the bank is queued by id while its SMS patterns are requested
 * and stored. Both queues are string arrays in settings storage, so pending work survives a
 * restart: the constructor resends pattern requests for queued ids, and GetBanksFromServer resends
 * bank requests for queued numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Factory;
using EvdeRen.Logic.Sms.Protocol;
using Evderen.Services.CommonLogic.Currencies;
using Proto;
using Bank = EvdeRen.Data.Sms.Bank;
using Currencies = Evderen.Services.CommonLogic.Currencies.CurrencyCodes;

namespace EvdeRen.Logic.Sms
{
    public class BankService : IBankService
    {
        private readonly IBankRepository bankRepository;
        private readonly IPatternService patternService;
        private readonly ISettingsStorage settingsStorage;
        private readonly ISmsProtocol smsProtocol;
        private readonly ISmsProtocolConverter smsProtocolConverter;
        private readonly IBankFactory bankFactory;
        private readonly ILinkingService linkingService;
        private readonly IPatternFactory patternFactory;
        private readonly IPatternRepository patternRepository;
        /// <summary>
        /// Settings key of the queue of phone numbers whose bank data has not yet arrived from the
        /// server.
        /// </summary>
        private const string TempBankNumbersArray = "bank_service_temp_banks_ids";
        /// <summary>
        /// Settings key of the queue of bank ids whose patterns have not yet been received.
        /// </summary>
        private const string BankIdsToGetPatterns = "bank_service_get_patterns_banks_ids";

        public BankService(IBankRepository bankRepository, IBankFactory bankFactory,
            IPatternService patternService, ISettingsStorage settingsStorage,
            ISmsProtocol smsProtocol, ISmsProtocolConverter smsProtocolConverter, ILinkingService linkingService,
            IPatternFactory patternFactory, IPatternRepository patternRepository)
        {
            this.patternRepository = patternRepository;
            this.patternFactory = patternFactory;
            this.linkingService = linkingService;
            this.bankFactory = bankFactory;
            this.bankRepository = bankRepository;
            this.patternService = patternService;
            this.settingsStorage = settingsStorage;
            this.smsProtocol = smsProtocol;
            this.smsProtocolConverter = smsProtocolConverter;

            // Runs at construction, so pattern requests left over from an earlier run are resent
            // and the general bank exists before the service is used.
            SelectPatternsFromServer();
            CreateGeneralBank();
        }

        public void Insert(Bank bank)
        {
            bankRepository.Insert(bank);
        }

        public void Update(Bank bank)
        {
            bankRepository.Update(bank);
        }

        public void Delete(Bank bank)
        {
            bankRepository.Delete(bank);
        }

        public bool Exists(Bank bank)
        {
            // A null bank yields false without touching the repository.
            return null != bank && bankRepository.Exists(bank.Uid);
        }

        public Bank CreateBankIfNeeded(string phoneNumber)
        {
            Bank bank = FindByPhoneNumber(phoneNumber);
            return (bank != null) ? bank :
                CreateBank(phoneNumber);
        }

        public void GetBanksFromServer()
        {
            // Entries leave this queue only in OnGetBank after a successful reply, so calling this
            // again resends requests for every number still pending.
            foreach (string phoneNumber in GetTempBankNumbers())
            {
                smsProtocol.GetBank(phoneNumber, OnGetBank);
            }
        }

        public Bank FindByPhoneNumber(string phoneNumber)
        {
            return bankRepository.GetByPhoneNumber(phoneNumber);
        }

        public Bank FindByUid(string uid)
        {
            return bankRepository.Get(uid);
        }

        public void SaveBankNumbersToUpdateFromServer(IList<string> bankNumbers)
        {
            // Only queues the numbers; no request is sent until GetBanksFromServer runs. Numbers
            // already queued, null or empty are skipped.
            foreach (var phoneNumber in bankNumbers)
            {
                SaveTempStringToStorage(TempBankNumbersArray, phoneNumber);
            }
        }

        public IEnumerable<Bank> SelectAll()
        {
            return bankRepository.GetAll();
        }

        private Bank CreateBank(string number)
        {
            Bank bank = bankFactory.Create(number);
            bankRepository.Insert(bank);
            // The number is queued before the request so that a reply lost to a failure or restart
            // can be retried through GetBanksFromServer.
            SaveTempStringToStorage(TempBankNumbersArray, number);
            smsProtocol.GetBank(bank.PhoneNumber, OnGetBank);
            return bank;
        }

        private void SelectPatternsFromServer()
        {
            foreach (var bankId in GetBankIdsToSelectPatterns())
            {
                if (!string.IsNullOrEmpty(bankId))
                {
                    smsProtocol.SelectPatterns(bankId, OnSelectPatterns);
                }
            }
        }

        private void OnGetBank(GetBankCompletedEventArgs eventArgs)
        {
            // A missing response, a non-success result or a missing bank each leave the phone
            // number queued for a later retry.
            if (!eventArgs.HasResponse)
            {
                return;
            }

            if (eventArgs.Response.Result != Result.SUCCEED)
            {
                return;
            }

            if (!eventArgs.Response.HasBank)
            {
                return;
            }

            Proto.Bank bankFromServer = eventArgs.Response.Bank;

            // The reply is matched to the local bank by phone number because the local record
            // still carries its locally made uid.
            Bank bank = FindByPhoneNumber(bankFromServer.PhoneNumber);
            if (bank == null)
            {
                return;
            }

            // Must run before UpdateBank: linkings are found by the local uid, which UpdateBank
            // overwrites with the server id, after which they could no longer be matched.
            UpdateExistingLinkings(bankFromServer, bank); 
            UpdateBank(bank, bankFromServer);
            DeleteTempStringFromStorage(TempBankNumbersArray, bankFromServer.PhoneNumber);
            // The bank id is queued before the pattern request, as in CreateBank, so the
            // constructor can resend the request if the reply never arrives.
            SaveTempStringToStorage(BankIdsToGetPatterns, bank.Uid);
            smsProtocol.SelectPatterns(bank.Uid, OnSelectPatterns);
        }

        private void UpdateExistingLinkings(Proto.Bank serverBank, Bank localBank)
        {
            IEnumerable<Linking> linkingsWithTempBank = linkingService.SelectAll().Where(x => x.BankUid == localBank.Uid);
            foreach (Linking l in linkingsWithTempBank)
            {
                l.BankUid = serverBank.Id;
                linkingService.Update(l);
            }
        }

        private void UpdateBank(Bank localBank, Proto.Bank serverBank)
        {
            localBank.Uid = serverBank.Id;
            localBank.Name = serverBank.Name;
            Update(localBank);
        }

        private void OnSelectPatterns(SelectPatternsCompletedEventArgs eventArgs)
        {
            if (!eventArgs.HasResponse)
            {
                return;
            }

            if (eventArgs.Response.Result != Result.SUCCEED)
            {
                return;
            }

            IList<SmsPatternProto> patterns = eventArgs.Response.PatternsList;
            foreach (SmsPatternProto patternProto in patterns)
            {
                Pattern pattern = smsProtocolConverter.FromPatternProto(patternProto);
                // Patterns the pattern service already knows are skipped, so a repeated reply does
                // not add duplicates.
                if (!patternService.Exists(pattern))
                {
                    patternService.Insert(pattern);
                }
            }
            // The bank id leaves the queue only after a successful reply; failed replies return
            // early and keep it queued.
            DeleteTempStringFromStorage(BankIdsToGetPatterns, eventArgs.Response.BankId);
        }

        private IList<string> GetTempBankNumbers()
        {
            return settingsStorage.GetStringArray(TempBankNumbersArray).ToList();
        }

        private IList<string> GetBankIdsToSelectPatterns()
        {
            return settingsStorage.GetStringArray(BankIdsToGetPatterns).ToList();
        }

        /// <summary>
        /// Treats the stored array as a set: null or empty strings are ignored, a missing array
        /// becomes a one-element array, and a value already present leaves it unchanged, e.g. ["a"]
        /// plus "b" gives ["a","b"] while adding "a" again writes nothing.
        /// </summary>
        private void SaveTempStringToStorage(string key, string tempString)
        {
            if (string.IsNullOrEmpty(tempString))
            {
                return;
            }

            string[] tempBankNumbers = settingsStorage.GetStringArray(key);
            if (tempBankNumbers != null)
            {
                List<string> tempStrings = tempBankNumbers.ToList();
                int locationNumberForRemove = tempStrings.FindIndex(str => str == tempString);
                if (locationNumberForRemove != -1)
                {
                    return;
                }
                tempStrings.Add(tempString);
                settingsStorage.SetStringArray(key, tempStrings.ToArray());
            }
            else
            {
                settingsStorage.SetStringArray(key, new[] { tempString });
            }
        }

        /// <summary>
        /// Removes the first match only, which suffices because SaveTempStringToStorage never
        /// stores a value twice; an empty argument, missing array or absent value changes nothing.
        /// </summary>
        private void DeleteTempStringFromStorage(string key, string tempString)
        {
            if (string.IsNullOrEmpty(tempString))
            {
                return;
            }

            string[] tempBankNumbers = settingsStorage.GetStringArray(key);
            if (tempBankNumbers == null)
            {
                return;
            }

            List<string> tempStrings = tempBankNumbers.ToList();
            int locationNumberForRemove = tempStrings.FindIndex(str => str == tempString);
            if (locationNumberForRemove == -1)
            {
                return;
            }
            tempStrings.RemoveAt(locationNumberForRemove);
            settingsStorage.SetStringArray(key, tempStrings.ToArray());
        }

        public void CreateGeneralBank()
        {
            // The general bank has a fixed uid; the first run creates it with its patterns, later
            // runs only refresh its currency pattern.
            if (bankRepository.Get("d097f461-9c51-4ef0-9912-4e722a948692") == null)
            {
                Bank bank = bankFactory.Create("d097f461-9c51-4ef0-9912-4e722a948692", "GeneralBankCK", "GeneralBankCK");
                Insert(bank);

                CreateGeneralPatterns();
            }
            else
            {
                UpdateGeneralPatterns();
            }

        }

        private void UpdateGeneralPatterns()
        {
            // Only the first currency pattern of the general bank is refreshed; if none exists,
            // nothing is created here.
            var generalPatterns = patternRepository.GetAll()
                .Where(bank => bank.Purpose == PatternPurpose.Currency && bank.BankUid == "d097f461-9c51-4ef0-9912-4e722a948692").ToList();
            if ((generalPatterns != null) && generalPatterns.Any())
            {
                var currencyPattern = generalPatterns[0];
                // Rebuilt from the current currency alias keys joined with "|", so keys such as
                // USD and EUR give "USD|EUR" and newly added aliases reach existing installs.
                currencyPattern.Value = string.Join("|", Currencies.CurrencyAliases.Keys);
                patternRepository.Update(currencyPattern);
            }
        }

        private void CreateGeneralPatterns()
        {
            const bool isUserPattern = false;
            // Matches digit groups, each optionally followed by a space, apostrophe, comma or dot,
            // then up to two more digits; "1 234,56" is matched as a whole.
            Pattern amountPattern = patternFactory.Create(@"([0-9]+(\s|\'|\,|\.)?)+[0-9]{0,2}",
                "d097f461-9c51-4ef0-9912-4e722a948692", PatternPurpose.Amount, DateTime.UtcNow.Ticks, isUserPattern);
            patternRepository.Insert(amountPattern);

            // Alternation of all currency alias keys, in the same form UpdateGeneralPatterns later
            // rewrites.
            string currencies = string.Join("|", Currencies.CurrencyAliases.Keys);
            Pattern currencyPattern = patternFactory.Create(currencies,
                "d097f461-9c51-4ef0-9912-4e722a948692", PatternPurpose.Currency, DateTime.UtcNow.Ticks, isUserPattern);
            patternRepository.Insert(currencyPattern);
        }
    }
}

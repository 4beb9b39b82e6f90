/*
 * Wipes locally stored finance data by calling Clear on injected repositories, then raises
 * LocalDataDeleted and sets the settings flag AllSettingsSynchronized. Six stores (categories,
 * transactions, debt payments, tags, cash flows, repeating transactions) are cleared on every
 * call. The five SMS-related stores (linkings, banks, patterns, SMS meta info, phone numbers) are
 * cleared only when the caller does not pass true for a balance recalculation.
 */
using EvdeRen.Data;
using EvdeRen.Data.Sms;
using EvdeRen.Data.Sms.Repositories;
using EvdeRen.Data.Tags;
using Data.CashFlow;

namespace EvdeRen.Logic.Synchronization
{
    /// <summary>
    /// Holds one reference per store it erases plus the settings service. The constructor only
    /// stores them, so a null dependency surfaces only when DeleteLocalData reaches its Clear call.
    /// </summary>
    public class LocalDataEraser : ILocalDataEraser
    {
        private readonly ICategoryRepository categoryRepository;
        private readonly ITransactionRepository transactionRepository;
        private readonly IDebtPaymentRepository debtRepository;
        private readonly ITagRepository tagRepository;
        private readonly ICashFlowRepository cashFlowRepository;
        private readonly ILinkingRepository linkingRepository;
        private readonly IBankRepository bankRepository;
        private readonly IPatternRepository patternRepository;
        private readonly ISmsMetaInfoRepository smsRepository;
        private readonly IPhoneNumberRepository phoneNumberRepository;
        private readonly ISettingsService settingsService;
        private readonly IRepeatingTransactionRepository repeatingTransactionRepository;

        public LocalDataEraser(ITransactionRepository transactionRepository, ICategoryRepository categoryRepository,
                               IDebtPaymentRepository debtRepository, ITagRepository tagRepository, ILinkingRepository linkingRepository,
                               IBankRepository bankRepository, IPatternRepository patternRepository, ISmsMetaInfoRepository smsRepository,
                               IPhoneNumberRepository phoneNumberRepository, ICashFlowRepository cashFlowRepository, 
                               ISettingsService settingsService, IRepeatingTransactionRepository repeatingTransactionRepository)
        {
            this.repeatingTransactionRepository = repeatingTransactionRepository;
            this.settingsService = settingsService;
            this.phoneNumberRepository = phoneNumberRepository;
            this.smsRepository = smsRepository;
            this.patternRepository = patternRepository;
            this.bankRepository = bankRepository;
            this.linkingRepository = linkingRepository;
            this.cashFlowRepository = cashFlowRepository;
            this.tagRepository = tagRepository;
            this.debtRepository = debtRepository;
            this.transactionRepository = transactionRepository;
            this.categoryRepository = categoryRepository;
        }

        /// <summary>
        /// Starts with an empty handler, so DeleteLocalData can raise the event with no null check
        /// even when nobody has subscribed.
        /// </summary>
        public event System.Action LocalDataDeleted = () => { };

        /// <summary>
        /// Runs its steps in a fixed order with no error handling. If any Clear call or event
        /// handler throws, every later step, including setting the settings flag, is skipped and
        /// the exception reaches the caller.
        /// </summary>
        public void DeleteLocalData(bool fromBalanceRecalculation = false)
        {
            categoryRepository.Clear();
            transactionRepository.Clear();
            debtRepository.Clear();
            tagRepository.Clear();
            cashFlowRepository.Clear();
            repeatingTransactionRepository.Clear();

            if (!fromBalanceRecalculation)
            {
                // leave SMS related data unchanged in case of a recalculation, so linkings are not removed
                linkingRepository.Clear();
                bankRepository.Clear();
                patternRepository.Clear();
                smsRepository.Clear();
                phoneNumberRepository.Clear();
            }

            // Handlers run only after every Clear call above has returned, in both the full and
            // the recalculation case.
            LocalDataDeleted();

            // Set last, after the handlers have run, and set whatever value
            // fromBalanceRecalculation had.
            settingsService.AllSettingsSynchronized = true;
        }
    }
}

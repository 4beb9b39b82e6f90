/*
 * Computes and caches a day-by-day running balance in the default currency, storing one value per
 * day keyed by midnight ticks. A missing day is derived forward from the previous day when any
 * earlier day is cached. Otherwise it is derived backward from today, whose balance comes from
 * account amounts plus signed completed transactions. The daily statistic fills every day from
 * today back to the earliest transaction and returns the cache sorted by date. Calls made through
 * GetBalanceAsync share one static lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvdeRen.Data;
using EvdeRen.Data.Repositories;
using EvdeRen.Logic;
using EvdeRen.Logic.Services;
using Evderen.Logic.CashFlow;
using Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using Logic.Statistics;

namespace Logic.CashFlow
{
    public class CashFlowService : ICashFlowService
    {
        /// <summary>
        /// Static, so it serializes GetBalanceAsync work across all instances; direct GetBalance
        /// calls do not take it.
        /// </summary>
        private static readonly object lockObject = new Object();

        private readonly ITransactionRepository _transactionRepository;
        private readonly ICategoryRepository _categoryRepository;
        private readonly ICurrencyService _currencyService;
        private readonly Data.CashFlow.ICashFlowRepository _repository;
        private readonly ISettingsService _settingsService;
        private readonly ICashFlowDataFactory cashFlowFactory;
        private readonly IDateTimeService dateTimeService;

        public CashFlowService(ITransactionRepository transactionRepository, ICategoryRepository categoryRepository, ICurrencyService currencyService,
            ISettingsService settingsService, Data.CashFlow.ICashFlowRepository repository, ICashFlowDataFactory cashFlowFactory,
            IDateTimeService dateTimeService)
        {
            this.dateTimeService = dateTimeService;
            this.cashFlowFactory = cashFlowFactory;
            _transactionRepository = transactionRepository;
            _categoryRepository = categoryRepository;
            _currencyService = currencyService;
            _repository = repository;
            _settingsService = settingsService;
        }

        /// <summary>
        /// Reads the flag that GetDailyBalanceStatistic sets after filling the cache.
        /// </summary>
        public bool Loaded
        {
            get { return _settingsService.CashFlowLoaded; }
        }


        /// <summary>
        /// Deletes cached days from fromDate up to tomorrow, so the next GetBalance call recomputes
        /// them.
        /// </summary>
        public void Remove(DateTime fromDate)
        {
            _repository.DeleteTicksRange(fromDate, DateTime.Now.AddDays(1));
        }

        public Task<decimal> GetBalanceAsync(DateTime date)
        {
            // Runs on the thread pool under the shared lock, because GetBalance reads and writes
            // the cache in several separate steps.
            return Task.Run(() => GetBalanceThreadSafeAsync(date));
        }

        private decimal GetBalanceThreadSafeAsync(DateTime date)
        {
            lock (lockObject)
                return GetBalance(date);
        }

        /// <summary>
        /// Получить баланс на определенную дату.
        /// Рассчитывает баланс и сохраняет его.
        /// </summary>
        public decimal GetBalance(DateTime date)
        {
            // A cached day after today means the cache no longer matches the clock, so all of it
            // is dropped and rebuilt.
            if (_repository.AnyLaterThan(DateTime.Now.Date.Ticks))
                Clear();

            if (date.Date > DateTime.Now.Date)
                return 0;

            // Keys use date.Date.Ticks, so the time of day in the argument is ignored.
            if (_repository.Exist(date.Date.Ticks))
                return _repository.Get(date.Date.Ticks).Value;

            // With an earlier cached day, recurse one day back and apply this day's transactions
            // forward. The recursion stops at a cached day or switches to the backward walk. For
            // example, previous 100, expenses 30, incomes 10 and virtuals 0 give 80.
            if (_repository.AnyEarlierThan(date.Date.Ticks))
            {
                var transactions = _transactionRepository.GetForPeriod(date.Date, date.Date.AddDays(1), false);

                decimal incomesAmount;
                decimal expensesAmount;
                decimal virtualsAmount;
                CalculateAmounts(transactions, out incomesAmount, out expensesAmount, out virtualsAmount);

                var balance = GetBalance(date.Date.AddDays(-1)) - expensesAmount + incomesAmount + virtualsAmount;

                // Each computed day is stored, so later calls for it hit the cache.
                var data = cashFlowFactory.Create(date.Date.Ticks, balance);
                _repository.Insert(data);
                return balance;
            }

            // No cached day lies before this date, so derive it backward from today instead.
            return GetBalanceReversly(date);
        }

        /// <summary>
        /// Walks forward to a cached day or to today, then undoes the next day's transactions:
        /// balance(d) = balance(d+1) + expenses - incomes - virtuals. For example, tomorrow at 80
        /// with expenses 30 and incomes 10 gives 100, which reverses the forward step.
        /// </summary>
        private decimal GetBalanceReversly(DateTime date)
        {
            if (_repository.Exist(date.Date.Ticks))
                return _repository.Get(date.Date.Ticks).Value;

            if (date.Date == DateTime.Now.Date)
                return GetCurrentBalance();

            // Uses the following day's transactions, because this day's closing balance differs
            // from the next day's by exactly those.
            var transactions = _transactionRepository.GetForPeriod(date.Date.AddDays(1), date.Date.AddDays(2), true);

            decimal incomesAmount;
            decimal expensesAmount;
            decimal virtualsAmount;
            CalculateAmounts(transactions, out incomesAmount, out expensesAmount, out virtualsAmount);

            var balance = GetBalanceReversly(date.Date.AddDays(1)) + expensesAmount - incomesAmount - virtualsAmount;

            var data = cashFlowFactory.Create(date.Date.Ticks, balance);
            _repository.Insert(data);
            return balance;
        }

        /// <summary>
        /// Sums transactions into three buckets, each converted to the default currency from the
        /// destination category's currency. Transactions missing either uid are skipped, and
        /// virtual ones count only when their destination category exists. Non-virtual ones count
        /// as an expense when the destination is an expense type, and otherwise as income when the
        /// source is an income category. Any other transaction is ignored, for example a move
        /// between two accounts.
        /// </summary>
        private void CalculateAmounts(IEnumerable<Transaction> transactions, out decimal incomesAmount, out decimal expensesAmount, out decimal virtualsAmount)
        {
            incomesAmount = 0;
            expensesAmount = 0;
            virtualsAmount = 0;

            foreach (var tr in transactions)
            {
                if (String.IsNullOrWhiteSpace(tr.DestinationUidVer2) || String.IsNullOrWhiteSpace(tr.SourceUid))
                    continue;

                var destCategory = _categoryRepository.Get(tr.DestinationUidVer2);

                if (tr.Virtual)
                {
                    if (destCategory != null)
                        virtualsAmount += _currencyService.ConvertToDefault(tr.DestinationAmount, destCategory.CurrencyId);
                }
                else
                {
                    var srcCategory = _categoryRepository.Get(tr.SourceUid);
                    if (destCategory != null && destCategory.IsExpenseType)
                        expensesAmount += _currencyService.ConvertToDefault(tr.DestinationAmount, destCategory.CurrencyId);
                    else if (destCategory != null && srcCategory != null && srcCategory.CategoryType == CategoryType.INCOME)
                        incomesAmount += _currencyService.ConvertToDefault(tr.DestinationAmount, destCategory.CurrencyId);
                }
            }
        }

        /// <summary>
        /// Adds the converted PeriodizedLimitAmount of each non-deleted account that is not
        /// excluded from balance. It then adds each completed transaction, regular or virtual, that
        /// touches those accounts and is dated from tomorrow on, signed by
        /// GetTransactionSignForBalance. The result is cached under today.
        /// </summary>
        private decimal GetCurrentBalance()
        {
            var accountsCategories = _categoryRepository.GetAllExcludeDeleted().Where(c => c.IsAccountType && !c.ExceptFromBalance);

            decimal balance = 0;
            foreach (var ac in accountsCategories)
                balance += _currencyService.ConvertToDefault(ac.PeriodizedLimitAmount, ac.CurrencyId);

            var activeUids = accountsCategories.Select(ac => ac.Uid);

            var pastTransactions = _transactionRepository.GetForCategories(
                activeUids,
                dateTimeService.Now.AddDays(1).Date,
                DateTime.MaxValue.Date).Where(t => t.IsComplete != null && t.IsComplete.Value);

            var virtualPastTransactions = _transactionRepository.GetVirtualForCategories(
                activeUids,
                dateTimeService.Now.AddDays(1).Date,
                DateTime.MaxValue.Date).Where(t => t.IsComplete != null && t.IsComplete.Value);

            // The union with this comparer counts a transaction found by both queries only once.
            var distinctTransactions = pastTransactions.Union(virtualPastTransactions, new TransactionUniqueComparer());            

            foreach (var tr in distinctTransactions)
            {
                balance += tr.DefaultAmount * GetTransactionSignForBalance(tr.SourceUid, tr.DestinationUidVer2);
            }

            var data = cashFlowFactory.Create(DateTime.Now.Date.Ticks, balance);
            _repository.Insert(data);
            return balance;
        }

        /// <summary>
        /// Returns -1 when the source is missing, unknown or an income category, and +1 otherwise.
        /// </summary>
        private int GetTransactionSignForBalance(string sourceUid, string destUid)
        {
            if (sourceUid == null)
                return -1;

            var sourceCat = _categoryRepository.Get(sourceUid);
            if (sourceCat == null || sourceCat.CategoryType == CategoryType.INCOME)
                return -1;

            return 1;
        }

        /// <summary>
        /// Заполняет баланс CashFlow дневным балансом и возвращает заполненный список.
        /// </summary>
        public IList<OneValueStatistics> GetDailyBalanceStatistic()
        {
            var day = DateTime.Now.Date;
            var firstTransDate = _transactionRepository.GetEarliestTransactionDate();

            // Walks backward from today so that each day's successor is already cached and the
            // backward derivation takes one step per day; it stops at the earliest transaction
            // date or at DateTime.MinValue.
            for (; day > DateTime.MinValue && day >= firstTransDate; day = day.AddDays(-1))
                GetBalance(day);

            _settingsService.CashFlowLoaded = true;

            // Stored ticks are turned back into dates and sorted ascending, since the repository's
            // order is not relied on.
            var cfDatas = _repository.GetAll();
            var oneValueStatistics = cfDatas
                .Select(c => new OneValueStatistics { PeriodStartDate = new DateTime(c.Date), Value = c.Value });

            return oneValueStatistics.OrderBy(s => s.PeriodStartDate).ToList();
        }

        public void Clear()
        {
            _repository.Clear();
        }

        public IEnumerable<Statistic> GetAccountsStatistic(Filter statisticFilter)
        {
            var statistics = new List<Statistic>();

            return statistics;
        }

    }
}

/*
 * Sits between the UI and category storage: it validates names and amount strings, builds
 * categories through a factory, and keeps tags, virtual transactions, cash flow data, links, debt
 * payments and repeating transactions in step on create, update and delete. It also filters
 * category lists for the various panels. Create, update, successful reorder and delete all end in
 * CategoryChanged, which refreshes the main screen through the event bus and marks settings as not
 * synchronized. For account-like types (Account, AccruedIncome, OutstandingPayment) an amount
 * string is an opening balance; for all other types it is a limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Categories;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic.Categories.Factories;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Tags;
using Evderen.Logic.Transactions.Interfaces;
using EvdeRen.Logic.Transactions.Repeating;
using Logic.Categories;
using Logic.CashFlow;
using Logic.EventBus;
using Services.CommonLogic.Common;
namespace EvdeRen.Logic.Categories
{
    public class CategoryUiController : ICategoryUiController
    {

        private readonly ICategoryService categoryService;
        private readonly ISettingsService settingsService;
        private readonly ICategoryColorManager categoryColorManager;
        private readonly ICategoryFactory categoryFactory;
        private readonly ICategoryAmountValidatorsFactory categoryAmountValidatorsFactory;
        private readonly ICategoryNameValidator categoryNameValidator;
        private readonly IDateTimeService dateTimeService;
        private readonly ITransactionService transactionService;
        private readonly IEventBus eventBus;
        private readonly ITagService tagService;
        private readonly ICategoryAmountManager categoryAmountManager;
        private readonly ILinkingService linkingService;
        private readonly ICategoryLimitsFactory catLimitsFactory;
        private readonly ICashFlowService cashFlowService;
        private readonly IDebtService debtService;
        private readonly IRepeatingTransactionService repeatingTransactionService;

        /// <summary>
        /// Only stores the injected services; it does no work and checks none of them for null.
        /// </summary>
        public CategoryUiController(ICategoryService categoryService, ISettingsService settingsService,
                                    ICategoryColorManager categoryColorManager, ICategoryFactory categoryFactory,
                                    ICategoryAmountValidatorsFactory categoryAmountValidatorsFactory,
                                    ICategoryAmountManager categoryAmountManager, ICategoryNameValidator categoryNameValidator,
                                    IDateTimeService dateTimeService, ITransactionService transactionService,
                                    IEventBus eventBus, ITagService tagService,
                                    ICategoryLimitsFactory catLimitsFactory, ICashFlowService cashFlowService, ILinkingService linkingService, IDebtService debtService, IRepeatingTransactionService repeatingTransactionService)
        {
            this.repeatingTransactionService = repeatingTransactionService;
            this.debtService = debtService;
            this.cashFlowService = cashFlowService;
            this.catLimitsFactory = catLimitsFactory;
            this.linkingService = linkingService;
            this.categoryAmountManager = categoryAmountManager;
            this.tagService = tagService;
            this.eventBus = eventBus;
            this.transactionService = transactionService;
            this.dateTimeService = dateTimeService;
            this.categoryNameValidator = categoryNameValidator;
            this.categoryAmountValidatorsFactory = categoryAmountValidatorsFactory;
            this.categoryFactory = categoryFactory;
            this.categoryColorManager = categoryColorManager;
            this.settingsService = settingsService;
            this.categoryService = categoryService;
        }

        public bool CreateBaseCategories(string walletAmount = "0", string bankAmount = "0",
                                         Action<string> errorCallback = null)
        {
            // If the service returns any category at all for this call, the defaults are treated
            // as already present and true is returned without looking at the amount strings.
            if (categoryService.GetAll(true, true).Any())
            {
                return true;
            }

            // Both amounts are checked with the Account validator before anything is inserted, so
            // a bad wallet or bank amount stops the whole setup; the bank amount is checked only
            // once the wallet amount passed.
            var walletAmountValidated = categoryAmountValidatorsFactory.FromType(CategoryType.Account).Validate(walletAmount);
            if (!walletAmountValidated.Item1.HasValue)
            {
                errorCallback.SafeRaise(walletAmountValidated.Item2);
                return false;
            }
            var bankAmountValidated = categoryAmountValidatorsFactory.FromType(CategoryType.Account).Validate(bankAmount);
            if (!bankAmountValidated.Item1.HasValue)
            {
                errorCallback.SafeRaise(bankAmountValidated.Item2);
                return false;
            }

            // Ten defaults are created in order: one income, two accounts carrying the validated
            // opening amounts, and seven expenses with zero limits. The results of Create are not
            // inspected, so a failure here is reported only through errorCallback and the method
            // still returns true.
            Create(CategoryType.Income, Text.Current.Income2, "Salary", string.Empty, "0", false, false, errorCallback);
            Create(CategoryType.Account, Text.Current.Wallet, "Cash", string.Empty, walletAmount, false, true, errorCallback);
            Create(CategoryType.Account, Text.Current.BankAccount, "Bank", string.Empty, bankAmount, false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.Groceries, "Groceries", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.EatingOut, "Eating", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.Transport, "Transport", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.Shopping, "ShoppingBag", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.House, "House", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.Entertainment, "Entertainment", string.Empty, "0", false, true, errorCallback);
            Create(CategoryType.Expense, Text.Current.Service, "Medical", string.Empty, "0", false, true, errorCallback);
            return true;
        }

        public Category Get(string uid)
        {
            return categoryService.Get(uid);
        }

        /// <summary>
        /// Wraps the single uid in a list so the lookup follows the same path as the multi-uid
        /// overload.
        /// </summary>
        public Dictionary<string, ExpenseColor> ColorForExpense(string categoryUId)
        {
            var list = new List<string> { categoryUId };
            return ColorForExpense(list);
        }
        public Dictionary<string, ExpenseColor> ColorForExpense(IEnumerable<string> expensesUids = null)
        {
            // A null list means every non-deleted expense category; otherwise categories are
            // looked up by the given uids, whatever their type.
            List<Category> cats = (expensesUids == null) ? categoryService.Get(CategoryType.Expense, false) : categoryService.Get(expensesUids);
            Dictionary<string, ExpenseColor> dict = new Dictionary<string, ExpenseColor>();
            // With colouring switched off, each category maps to ExpenseColor.None; the
            // ContainsKey check stops a duplicate uid from throwing on Add.
            if (!settingsService.ColoredExpensesEnabled)
            {
                foreach (var cat in cats)
                {
                    if (!dict.ContainsKey(cat.Uid))
                    {
                        dict.Add(cat.Uid, ExpenseColor.None);
                    }
                }
            }
            else
            {
                // With colouring on, the whole dictionary comes from the colour manager, which is
                // passed the current local time and the period length and start from settings.
                dict = categoryColorManager.ColorForExpenseFromService(DateTime.Now, settingsService.DurationOfPeriod, settingsService.PeriodStartsAt, cats);
            }
            return dict;
        }
            
        public IEnumerable<Category> Get(CategoryType categoryType, bool withDeleted = false)
        {
            return categoryService.Get(categoryType, withDeleted);
        }

        public List<Category> Get(IEnumerable<string> uids)
        {
            return categoryService.Get(uids);
        }

        /// <summary>
        /// Account, OutstandingPayment and AccruedIncome panels share one list built from
        /// IsAccountType; any other type, Debt included, throws.
        /// </summary>
        public IEnumerable<Category> GetForUIPanel(CategoryType panelType, bool withDeleted = false)
        {
            IEnumerable<Category> output;
            switch (panelType)
            {
                case CategoryType.Income:
                    output = GetIncomes(withDeleted);
                    break;
                
                case CategoryType.Account:
                case CategoryType.OutstandingPayment:
                case CategoryType.AccruedIncome:
                    output = GetAccounts(withDeleted);
                    break;
                
                case CategoryType.Expense:
                    output = GetExpenses(withDeleted);
                    break;
                
                default:
                    throw new Exception("Unknown fly object XCOM enforces");

            }
            return output;
        }


        /// <summary>
        /// Returns the lowest-Order category flagged IsDefaultAccount among those found for the
        /// uids. It returns null when none is flagged, when the list is empty or when the lookup
        /// throws, because every exception is swallowed here.
        /// </summary>
        public Category GetFirstDefaultAccount(IEnumerable<string> uids)
        {
            try
            {
                var allAccountsList = categoryService.Get(uids);
                return
                    allAccountsList.OrderBy(category => category.Order)
                                   .FirstOrDefault(c => c.IsDefaultAccount);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// A null list means all non-deleted incomes and top-level expenses; accounts are never
        /// touched on that path. The main screen is refreshed either way, but CategoryChanged is
        /// not called, so the synchronization flag is left as it is.
        /// </summary>
        public void SetCategoriesFree(List<Category> categories = null, bool free = true)
        {
            if (categories == null)
            {
                IEnumerable<Category> incomes = GetIncomes(false);
                categoryService.SetCategoriesFree(incomes, free);

                IEnumerable<Category> expenses = GetExpenses(false);
                categoryService.SetCategoriesFree(expenses, free);
            }
            else
            {
                categoryService.SetCategoriesFree(categories, free);
            }
            eventBus.UpdateMainScreen();
        }


        public bool IsCategoryExists(string categoryId)
        {
            return categoryService.IsCategoryExists(categoryId);
        }

        /// <summary>
        /// Resolves the income for quick income entry: the one stored in settings if it exists and
        /// is not deleted, else the first non-deleted income, else a newly created default income.
        /// </summary>
        public Category GetIncomeForLightIncomeTransaction()
        {
            Category m_category = null;
            if (!String.IsNullOrEmpty(settingsService.IncomeUidForLightIncomeTransaction))
            {
                m_category = categoryService.Get(settingsService.IncomeUidForLightIncomeTransaction);
            }
            if (m_category == null || m_category.Deleted)
            {
                var incomes = categoryService.Get(CategoryType.Income, false);
                if (incomes.Count > 0)
                {
                    m_category = incomes.ElementAt(0);
                }
                // The default income is created with no error callback; if Create rejects it, null
                // is returned.
                if (incomes.Count == 0)
                {
                    m_category = Create(CategoryType.Income, Text.Current.Income2, "Salary", string.Empty,
                        "0", false, false, null);
                }
            }
            return m_category;
        }

        public List<Category> GetAll(bool withDeleted)
        {
            return categoryService.GetAll(withDeleted);
        }

        public Category Create(CategoryType type, string name, string icon, string currencyId, string limitAmountStr,
                               bool exceptFromBalance = false, bool defaultAccount = false, Action<string> errorCallback = null)
        {
            //Validation
            var isNameValid = categoryNameValidator.Validate(name);
            // Name validation runs before amount validation, so only the first error reaches the
            // callback, and nothing is stored on failure.
            if (!isNameValid.Item1)
            {
                errorCallback.SafeRaise(isNameValid.Item2);
                return null;
            }
            // The validator is chosen by category type, so the same string may pass for one type
            // and fail for another; a null Item1 means rejected, with Item2 as the message.
            var amountValidated = categoryAmountValidatorsFactory.FromType(type).Validate(limitAmountStr);
            if (!amountValidated.Item1.HasValue)
            {
                errorCallback.SafeRaise(amountValidated.Item2);
                return null;
            }
            var amount = amountValidated.Item1.Value;
            var limitAmount = 0M;
            // For non-account types, the parsed value becomes the limit and the stored amount is
            // zero. For example, an Expense given "500" ends with Amount 0 and limit 500, while an
            // Account given "500" keeps Amount 500 and limit 0.
            if (type != CategoryType.Account && type != CategoryType.AccruedIncome &&
                type != CategoryType.OutstandingPayment)
            {
                limitAmount = amount;
                amount = 0;
            }

            Category category = categoryFactory.Create(name, type, icon, currencyId,
                                                        amount, string.Empty, 0, exceptFromBalance, defaultAccount);
            if (category.CanContainTags)
            {
                tagService.CreateForCategory(category);
            }
            // A non-zero opening balance on an account-type category is booked as a virtual
            // transaction for its uid, before the category itself is inserted.
            if (category.IsAccountType && category.Amount != 0)
            {
                transactionService.CreateVirtual(category.Uid, category.Amount);
            }
            // The limit is set using the current period length from settings; for account-like
            // types the limit is 0.
            category.SetPeriodizedLimitAmount(limitAmount, settingsService.DurationOfPeriod);
            var newCategory = categoryService.InsertCategory(category);
            // Cash flow data is cleared only when the new category is excluded from the balance.
            if (category.ExceptFromBalance)
            {
                cashFlowService.Clear();
            }

            // Returns the object that InsertCategory gave back, not the local instance, after the
            // screen refresh and the unsynchronized flag.
            CategoryChanged();
            return newCategory;
        }


        /// <summary>
        /// Update Category in database.
        /// </summary>
        /// <param name="type">Type of category.</param>
        /// <param name="uid">UId of category.</param>
        /// <param name="name">Name of category.</param>
        /// <param name="icon">Icon of category.</param>
        /// <param name="amountStr">Amount if the category is an account, Limit Amount otherwise</param>
        /// <param name="errorCallback">Error handler</param>
        /// <returns><see cref="Category"/>, otherwise - null (if category doesn't exist or validation errors)</returns>
        public Category Update(CategoryType type, string uid, string name, string icon, string amountStr,
                               bool exceptFromBalance = false, Action<string> errorCallback = null)
        {
            var isNameValid = categoryNameValidator.Validate(name);
            if (!isNameValid.Item1)
            {
                errorCallback.SafeRaise(isNameValid.Item2);
                return null;
            }
            var amountValidated = categoryAmountValidatorsFactory.FromType(type).Validate(amountStr);
            // A uid that does not exist also returns null here, before any field is changed.
            if (!amountValidated.Item1.HasValue || !IsCategoryExists(uid))
            {
                errorCallback.SafeRaise(amountValidated.Item2);
                return null;
            }
            var amount = amountValidated.Item1.Value;

            var category = categoryService.Get(uid);
            category.Name = name;
            category.Icon = icon;
            // The timestamp comes from the date/time service as UTC ticks.
            category.Timestamp = dateTimeService.UtcTicks;

            // The flags are compared before assignment, so cash flow is cleared only when the
            // exclusion flag actually flips.
            var hasCashFlowChanged = category.ExceptFromBalance != exceptFromBalance;
            category.ExceptFromBalance = exceptFromBalance;
            if (category.IsAccountType)
            {
                // For account types, the difference from the old balance is booked as a virtual
                // transaction; for example, old 200 and new 150 gives a shift of -50, and an
                // unchanged balance books nothing. The limit is then recalculated for the current
                // period length without a new value.
                var amountShift = amount - category.Amount;
                category.Amount = amount;
                category.UpdatePeriodizedLimitAmount(settingsService.DurationOfPeriod);
                if (amountShift != 0)
                {
                    transactionService.CreateVirtual(uid, amountShift);
                }
            }
            else
            {
                // For other types, the parsed value replaces the limit and Amount is left
                // untouched.
                category.SetPeriodizedLimitAmount(amount, settingsService.DurationOfPeriod);
            }

            // The category is saved before cash flow is cleared and before the change is
            // announced.
            categoryService.Update(category);

            if (hasCashFlowChanged)
            {
                cashFlowService.Clear();
            }

            CategoryChanged();
            return category;
        }

        public void UpdateOrders()
        {
            // The screen refresh and unsynchronized flag happen only when the service reports
            // success.
            var success = categoryService.UpdateOrders();
            if (success)
            {
                CategoryChanged();
            }
        }


        /// <summary>
        /// Delete Category in database.
        /// </summary>
        /// <param name="category"><see cref="Category"/></param>
        /// <param name="withTransactions">Indicates whether to delete transactions history associated with the category.</param>
        public void Delete(Category category, bool withTransactions)
        {
            // Transactions are deleted first so their uids are known for the debt and amount
            // steps. Without withTransactions the list is empty, so no debt payments are removed
            // and the amount manager receives an empty list.
            IList<Transaction> deletedTransactions = withTransactions ?
                                                                          transactionService.DeleteForCategory(category.Uid) :
                                                                              new List<Transaction>();
            categoryService.Delete(category, withTransactions);
            debtService.DeletePaymentsForTransactions(
                        deletedTransactions.Select(t => t.Uid));

            // Tags and repeating transactions are removed only together with the history, while
            // links to the category are removed in both cases.
            if (withTransactions)
            {
                tagService.DeleteForCategory(category.Uid);
                repeatingTransactionService.DeleteForCategory(category.Uid);
            }
            
            linkingService.DeleteForCategory(category.Uid);
            // Receives the deleted category and the transactions just removed with it.
            categoryAmountManager.UpdateDeletedCategories(category, deletedTransactions);

            CategoryChanged();
        }

        public IEnumerable<Category> GetCategoriesForSourcePanel(Category source, Category destination)
        {
            IEnumerable<Category> output = new List<Category>();

           
                // The income check comes first, so an income source gets incomes even for a debt
                // destination. Otherwise, a debt destination gets accounts and outstanding
                // payments, and any other account-type source also gets accrued incomes. Anything
                // else, such as an expense source with a non-debt destination, yields an empty
                // list. Source must not be null, and destination must not be null unless source is
                // an income.
                if (source.CategoryType == CategoryType.Income)
                {
                    output = categoryService.Get(CategoryType.Income, false);
                }
                else if (destination.CategoryType == CategoryType.Debt)
                {
                    output = categoryService.Get(CategoryType.Account, false).Concat(categoryService.Get(CategoryType.OutstandingPayment, false));
                }
                else if (source.IsAccountType)
                {
                    output = categoryService.Get(CategoryType.Account, false).Concat(categoryService.Get(CategoryType.OutstandingPayment, false)).Concat(categoryService.Get(CategoryType.AccruedIncome, false));
                }

                return output;
        }

        public IEnumerable<Category> GetCategoriesForDestinationPanel(Category destination)
        {
            IEnumerable<Category> output;

            // Account-type destinations list every non-deleted, top-level category of the three
            // account-like types; others list only non-deleted categories of exactly the
            // destination's type.
            if (destination.IsAccountType)
            {
                output = categoryService.GetAll(false).Where(c => c.IsAccountType && c.IsParentExists == false);
            }
            else
            {
                output = categoryService.Get(destination.CategoryType, false);
            }

            return output;
        }


        /// <summary>
        /// Each helper filters the full list by a type predicate and sorts by Order; the filtering
        /// and sorting run when the result is enumerated.
        /// </summary>
        private IEnumerable<Category> GetIncomes(bool withDeleted = false)
        {
            return
                categoryService.GetAll(withDeleted)
                               .Where(cat => cat.IsIncomeType)
                               .OrderBy(arg => arg.Order);
        }


        private IEnumerable<Category> GetAccounts(bool withDeleted = false)
        {
            return
                categoryService.GetAll(withDeleted)
                               .Where(cat => cat.IsAccountType)
                               .OrderBy(arg => arg.Order);
        }

        /// <summary>
        /// Expenses that have a parent are left out, so only top-level expenses are returned.
        /// </summary>
        private IEnumerable<Category> GetExpenses(bool withDeleted = false)
        {
            return
                categoryService.GetAll(withDeleted)
                               .Where(cat => cat.IsExpenseType && cat.IsParentExists == false)
                               .OrderBy(arg => arg.Order);
        }

        /// <summary>
        /// Shared by every change path, so the main screen is refreshed and settings record that
        /// there are unsynchronized changes.
        /// </summary>
        private void CategoryChanged()
        {
            eventBus.UpdateMainScreen();
            settingsService.AllChangesSynchronized = false;
        }
    }
}

/*
 * Builds new Category records, either from separate arguments or from a CategoryModel. Both
 * overloads stamp a fresh id from IIdFactory and read the local time and the UTC ticks once each
 * from IDateTimeService. As a result, CreatedDate and GoalClosedDate share one value, and
 * CreatedTimestamp and Timestamp share another. Only the argument overload fills gaps: an empty
 * currency falls back to the service's default code, and an empty icon falls back to the default
 * icon of whichever icon set accepts the category type.
 */
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using Services.CommonLogic.Common;
using EvdeRen.Logic.Services;
using Logic.Categories;

namespace EvdeRen.Logic.Categories.Factories
{
    public class CategoryFactory : ICategoryFactory
    {
        private readonly IIdFactory idFactory;
        private readonly IDateTimeService dateTimeService;
        private readonly ICurrencyService currencyService;
        /// <summary>
        /// Used only to resolve a default icon when the caller passes none.
        /// </summary>
        private ICategoryIconNamesFactory categoryIconNamesFactory;

        public CategoryFactory(IIdFactory idFactory, IDateTimeService dateTimeService, ICurrencyService currencyService, ICategoryIconNamesFactory categoryIconNamesFactory)
        {
            this.categoryIconNamesFactory = categoryIconNamesFactory;
            this.currencyService = currencyService;
            this.dateTimeService = dateTimeService;
            this.idFactory = idFactory;
        }

        public Category Create(string name, Evderen.Services.CommonLogic.Enums.CategoryType type, string iconName,
                               string currencyId, decimal amount, string parentId, int order, bool exceptFromBalance, bool defaultAccount)
        {
            // Read once so both date fields get the same instant; separate reads of Now could give
            // CreatedDate and GoalClosedDate different values.
            var now = dateTimeService.Now;
            var timestamp = dateTimeService.UtcTicks;

            // Null and empty both fall back to the default; a whitespace-only id is kept as it is.
            if (string.IsNullOrEmpty(currencyId))
            {
                currencyId = currencyService.DefaultCurrencyCode;
            }

            if (string.IsNullOrEmpty(iconName))
            {
                // FromType needs an icon set whose AppropriateFor accepts the type, and with
                // CategoryIconNamesFactory an unmatched type throws ArgumentException. For
                // example, type Account resolves to AccountIconNames, which yields "Cash".
                iconName = categoryIconNamesFactory.FromType(type).GetDefaultIcon();
            }

            // A new category starts not deleted, marked Free, with GoalClosedDate equal to its
            // creation time.
            var result = new Category
            {
                Uid = idFactory.Create(),
                Name = name,
                CategoryType = type,
                Icon = iconName,
                CurrencyId = currencyId,
                Amount = amount,
                IsDefaultAccount = defaultAccount,
                CreatedDate = now,
                ParentUid = parentId,
                Deleted = false,
                DeletedWithTransactions = false,
                GoalClosedDate = now,
                Order = order,
                CreatedTimestamp = timestamp,
                Timestamp = timestamp,
                Free = true,
                ExceptFromBalance = exceptFromBalance
            };

            return result;
        }

        /// <summary>
        /// Unlike the argument overload, Icon and CurrencyId are copied from the model as they are,
        /// with no default for empty values.
        /// </summary>
        public Category Create(CategoryModel model)
        {
            var now = dateTimeService.Now;
            var timestamp = dateTimeService.UtcTicks;

            var result = new Category
            {
                Uid = idFactory.Create(),
                Name = model.Name,
                CategoryType = model.CategoryType,
                Icon = model.Icon,
                CurrencyId = model.CurrencyId,
                Amount = model.Amount,
                IsDefaultAccount = model.IsDefaultAccount,
                CreatedDate = now,
                ParentUid = model.ParentUid,
                Deleted = false,
                DeletedWithTransactions = false,
                GoalClosedDate = now,
                Order = model.Order,
                CreatedTimestamp = timestamp,
                Timestamp = timestamp,
                Free = true,
                ExceptFromBalance = model.ExceptFromBalance
            };

            return result;
        }
    }
}

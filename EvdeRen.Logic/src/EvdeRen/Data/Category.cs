/*
 * Holds one category row of the SQLite table, keyed by Uid, and implements ICategory over it. Its
 * stored fields cover the name, the parent through ParentUid, bank and card links, amounts,
 * limits, flags and timestamps. The Is… properties and CanContainTags are computed from
 * CategoryType and ParentUid on every read. Copy and IsEqualsToAnotherCategory fit together: a
 * copy compares equal to its source until one of the compared fields changes.
 */
using System;
using Evderen.Services.CommonLogic.Enums;
using Evderen.Services.CommonLogic.Interfaces.Objects;
using SQLite;

namespace EvdeRen.Data
{
    public class Category : ICategory
    {
        /// <summary>
        /// Repository.Get passes its string key to DbManager.Find, which looks the row up by this
        /// column.
        /// </summary>
        [PrimaryKey]
        public string Uid { get; set; }

        public string Name { get; set; }

        public string ParentUid { get; set; }

        public string Icon { get; set; }

        public string CurrencyId { get; set; }

        public string BankUid { get; set; }

        public string CardNumber { get; set; }

        public CategoryType CategoryType { get; set; }

        public decimal Amount { get; set; }

        public decimal LimitAmount { get; set; }

        public decimal PeriodizedLimitAmount { get; set; }

        public int Order { get; set; }

        public bool Deleted { get; set; }

        public bool DeletedWithTransactions { get; set; }

        public bool IsDefaultAccount { get; set; }

        public bool ExceptFromBalance { get; set; }

        public bool Free { get; set; }

        public bool GoalClosed { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime GoalClosedDate { get; set; }

        public long CreatedTimestamp { get; set; }

        public long Timestamp { get; set; }

        public bool IsAccountType
        {
            get { return CategoryType.IsAccount(); }
        }

        public bool IsExpenseType
        {
            // Goals count as expenses too: for CategoryType.Goal this is true while IsIncomeType
            // is false, so a top-level goal can hold tags.
            get { return CategoryType == CategoryType.Expense || CategoryType == CategoryType.Goal; }
        }

        public bool IsIncomeType
        {
            get { return CategoryType == CategoryType.Income; }
        }

        public bool IsParentExists
        {
            get { return !string.IsNullOrEmpty(ParentUid); }
        }

        // Tags belong to the expenses an amount goes to and to the incomes it comes from.
        public bool CanContainTags
        {
            // Only top-level categories qualify: an expense with ParentUid "abc" gives false, and
            // the same expense with ParentUid null or empty gives true; any type other than
            // Expense, Goal or Income gives false.
            get { return (IsExpenseType || IsIncomeType) && !IsParentExists; }
        }

        // A snapshot, so that a screen can tell later what changed in the shared object.
        public Category Copy()
        {
            // MemberwiseClone copies every field; all of them are value types or immutable
            // strings, so later changes to either object do not show in the other.
            return (Category)MemberwiseClone();
        }

        public bool IsEqualsToAnotherCategory(Category other)
        {
            // Compares the stored fields one by one and returns false for a null other.
            // DeletedWithTransactions, CreatedDate, GoalClosedDate, CreatedTimestamp and Timestamp
            // are left out, so two categories that differ only in those count as equal.
            return other != null && Uid == other.Uid && Name == other.Name && ParentUid == other.ParentUid && Icon == other.Icon
                && CurrencyId == other.CurrencyId && BankUid == other.BankUid && CardNumber == other.CardNumber && CategoryType == other.CategoryType
                && Amount == other.Amount && LimitAmount == other.LimitAmount && PeriodizedLimitAmount == other.PeriodizedLimitAmount
                && Order == other.Order && Deleted == other.Deleted && IsDefaultAccount == other.IsDefaultAccount
                && ExceptFromBalance == other.ExceptFromBalance && Free == other.Free && GoalClosed == other.GoalClosed;
        }

        public override string ToString()
        {
            return string.Format("Category Uid={0}, Name={1}, Type={2}, Amount={3}, CurrencyId={4}", Uid, Name, CategoryType, Amount, CurrencyId);
        }
    }
}

/*
 * Keeps an in-memory set of account categories for filtering and raises SelectedAccountsChanged
 * after each change. It rejects null and any Expense or Goal category. Adding an account turns the
 * filter on, and within this class only ResetAccountFilter turns it off, so removing the last
 * account leaves the filter applied with an empty list. Duplicates are not checked, so the same
 * account can be added twice.
 */
namespace EvdeRen.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Enums;

    public class AccountFilter : IAccountFilter
    {
        private readonly List<Category> _selectedAccounts;

        /// <summary>
        /// Starts with an empty handler so the event can be raised without a null check.
        /// </summary>
        public event Action SelectedAccountsChanged = () => { };

        public AccountFilter()
        {
            _selectedAccounts = new List<Category>();
            IsAccountFilterApplied = false;
        }

        public bool IsAccountFilterApplied { get; protected set; }

        public IEnumerable<Category> SelectedAccounts
        {
            get
            {
                // Returns null, not an empty sequence, while the filter is off, so callers must
                // test IsAccountFilterApplied first.
                return IsAccountFilterApplied
                    ? _selectedAccounts
                    : null;
            }
        }

        public void AddAccountToFilter(Category account)
        {
            Validate(account);

            AddToAccountCollection(account);
        }

        public void AddAccountRangeToFilter(IEnumerable<Category> accounts)
        {
            // Every account is validated before any is added, so one bad element leaves the
            // collection unchanged.
            foreach (var account in accounts)
            {
                Validate(account);
            }

            AddToAccountCollection(accounts);
        }

        public void TryRemoveAccountFromFilter(Category account)
        {
            Validate(account);

            RemoveFromAccountCollection(account);
        }

        public bool IsFilterContainsAccount(Category account)
        {
            Validate(account);

            return _selectedAccounts.Contains(account);
        }

        public void ResetAccountFilter()
        {
            _selectedAccounts.Clear();
            IsAccountFilterApplied = false;
            SelectedAccountsChanged();
        }

        private void AddToAccountCollection(Category account)
        {
            _selectedAccounts.Add(account);
            IsAccountFilterApplied = true;
            SelectedAccountsChanged();
        }

        private void AddToAccountCollection(IEnumerable<Category> accounts)
        {
            _selectedAccounts.AddRange(accounts);
            IsAccountFilterApplied = true;
            SelectedAccountsChanged();
        }

        private void RemoveFromAccountCollection(Category account)
        {
            // The event fires only when something was actually removed, and List.Remove drops just
            // the first matching occurrence.
            if (_selectedAccounts.Remove(account))
            {
                SelectedAccountsChanged();
            }
        }

        private static void Validate(Category account)
        {
            if (account == null)
            {
                throw new ArgumentNullException();
            }

            if (account.CategoryType == CategoryType.Expense  || account.CategoryType == CategoryType.Goal)
            {
                throw new ArgumentException("Category is not an account");
            }
        }
    }
}

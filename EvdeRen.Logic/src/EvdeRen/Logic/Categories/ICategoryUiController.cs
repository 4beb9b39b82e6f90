/*
 * Declares the category operations the user interface uses. These are lookups by uid, type, panel
 * or uid list; creation and update from raw user strings; deletion; reordering; expense colours;
 * and marking categories free. Create, Update and CreateBaseCategories take amounts as text and
 * accept an optional errorCallback that receives a string.
 */
namespace EvdeRen.Logic.Categories
{
    using System.Collections.Generic;
    using EvdeRen.Data;

    using Evderen.Services.CommonLogic.Enums;
    using Proto;

    public interface ICategoryUiController
    {
        /// <summary>
        /// withDeleted has no default here. The type-filtered Get and GetForUIPanel default it to
        /// false.
        /// </summary>
        List<Category> GetAll(bool withDeleted);

        Category Get(string uid);

        IEnumerable<Category> Get(CategoryType categoryType, bool withDeleted = false);

        IEnumerable<Category> GetForUIPanel(CategoryType panelType, bool withDeleted = false);

        Category GetFirstDefaultAccount(IEnumerable<string> uids);

        Category GetIncomeForLightIncomeTransaction();

        IEnumerable<Category> GetCategoriesForSourcePanel(Category source, Category destination);

        IEnumerable<Category> GetCategoriesForDestinationPanel(Category destination);

        /// <summary>
        /// Both opening amounts arrive as strings and default to "0". The result is a bool.
        /// </summary>
        bool CreateBaseCategories(string walletAmount = "0", string bankAmount = "0",
            System.Action<string> errorCallback = null);

        Category Create(CategoryType type, string name, string icon, string currencyId, string limitAmountStr,
            bool exceptFromBalance = false, bool defaultAccount = false, System.Action<string> errorCallback = null);

        Category Update(CategoryType type, string uid, string name, string icon, string limitAmountStr, bool exceptFromBalance = false,
            System.Action<string> errorCallback = null);

        void UpdateOrders();

        /// <summary>
        /// withTransactions is passed with the category, so the caller chooses how its transactions
        /// are treated.
        /// </summary>
        void Delete(Category category, bool withTransactions);

        Dictionary<string, ExpenseColor> ColorForExpense(string categoryUId);

        Dictionary<string, ExpenseColor> ColorForExpense(IEnumerable<string> categoryUIds = null);

        List<Category> Get(IEnumerable<string> uids);

        bool IsCategoryExists(string categoryId);

        /// <summary>
        /// Both parameters are optional: the list defaults to null and free defaults to true.
        /// </summary>
        void SetCategoriesFree(List<Category> categories = null, bool free = true);
    }
}

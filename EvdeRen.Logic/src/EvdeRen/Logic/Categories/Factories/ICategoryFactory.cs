/*
 * Declares two ways to build a Category. One takes individual fields, with order defaulting to 0
 * and both flags to false. The other takes a CategoryModel.
 */
namespace EvdeRen.Logic.Categories.Factories
{
    using EvdeRen.Data;
    using EvdeRen.Data.Categories;

    using Evderen.Services.CommonLogic.Enums;

    public interface ICategoryFactory
    {
        Category Create(string name, CategoryType type, string iconName, string currencyId, decimal amount, string parentId, int order = 0, bool exceptFromBalance = false, bool defaultAccount = false);
        Category Create(CategoryModel model);
    }
}

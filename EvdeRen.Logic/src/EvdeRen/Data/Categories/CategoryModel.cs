/*
 * Plain settable fields for a new category, with no checks or defaults beyond those of their
 * types, such as an Amount of 0 and an Order of 0.
 */
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Data.Categories
{
    // What a new category is made from.
    public class CategoryModel
    {
        public string Name { get; set; }

        public string Icon { get; set; }

        public string CurrencyId { get; set; }

        public string ParentUid { get; set; }

        public CategoryType CategoryType { get; set; }

        public decimal Amount { get; set; }

        public bool IsDefaultAccount { get; set; }

        public bool ExceptFromBalance { get; set; }

        public int Order { get; set; }
    }
}

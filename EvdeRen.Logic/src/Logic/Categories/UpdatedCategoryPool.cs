/*
 * Collects uids of changed top-level categories until EventBus.UpdateMainScreen reads and clears
 * them. GetAll returns the live list, not a copy.
 */
namespace Logic.Categories
{
	using System.Collections.Generic;

	using Logic.Extensions;

	public class UpdatedCategoryPool : IUpdatedCategoryPool
	{
		private List<string> updatedCategories;

		public UpdatedCategoryPool()
		{
			this.updatedCategories = new List<string>();
		}

		public void Add(string uid)
		{
			this.updatedCategories.SafeAdd(uid);
		}

		public void Clear()
		{
			this.updatedCategories.Clear();
		}

		public IEnumerable<string> GetAll()
		{
			return this.updatedCategories;
		}
	}
}

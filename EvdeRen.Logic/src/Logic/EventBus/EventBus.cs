/*
 * Relays sync progress, sync-required signals and category refreshes to subscribers. Each event
 * starts with an empty handler, so raising it never meets null. UpdateMainScreen drains the shared
 * updated-category pool and raises only when the pool has entries.
 */
namespace Logic.EventBus
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using EvdeRen.Logic;

	using Logic.Categories;

	public class EventBus : IEventBus
	{
		private readonly IUpdatedCategoryPool updatedCategoryPool;

		public event Action<float> SyncProgressChanged = a => { };

		public event Action<IEnumerable<string>> CategoriesUpdated = a => { };

		public event Action SyncRequired = () => { };

		public EventBus(IUpdatedCategoryPool updatedCategoryPool)
		{
			this.updatedCategoryPool = updatedCategoryPool;
		}

		public void ProgressChanged(float progress)
		{
			SyncProgressChanged.SafeRaise(progress);
		}

		public void UpdateMainScreen()
		{
			var updatedCategories = updatedCategoryPool.GetAll();
			if (updatedCategories.Any())
			{
				// With UpdatedCategoryPool, handlers get the pool's live list, which Clear empties
				// straight after, so a handler must copy it to keep it.
				CategoriesUpdated(updatedCategories);
				updatedCategoryPool.Clear();
			}
		}

		public void SyncStateChanged()
		{
			SyncRequired();
		}
	}
}

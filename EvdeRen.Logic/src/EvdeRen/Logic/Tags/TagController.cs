/*
 * Passes tag reads straight to the tag service. Each create, delete and update also marks the
 * settings as not fully synchronized, and deletes and list updates keep compatibility
 * subcategories in step. Updates stamp the current UTC ticks, and a name change renames every tag
 * the service returns for the old name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using Services.CommonLogic.Common;

namespace EvdeRen.Logic.Tags
{
	public class TagController : ITagController
	{
		private readonly ITagService tagService;
		private readonly IDateTimeService dateTimeService;
		private readonly ICompatibilityService compatibilityService;
        private readonly ISettingsService settingsService;

		public TagController(
			ITagService tagService, 
            IDateTimeService dateTimeService,
			ICompatibilityService compatibilityService,
            ISettingsService settingsService)
		{
		    this.settingsService = settingsService;
			this.compatibilityService = compatibilityService;
            this.dateTimeService = dateTimeService;
			this.tagService = tagService;
		}

		public Tag Get(string uid)
		{
			return this.tagService.Get(uid);
		}

		public Tag Get(string ownerUid, string tagName)
		{
			return this.tagService.Get(ownerUid, tagName);
		}

		public IList<Tag> Get(IEnumerable<string> tagUids)
		{
			return this.tagService.Get(tagUids);
		}

		public IList<Tag> GetForCategory(string ownerUId)
		{
			return this.tagService.GetForCategory(ownerUId);
		}

		public IList<Tag> GetFavouritesForCategory(string ownerUId)
		{
			var tags = GetForCategory(ownerUId).Where(tag => tag.IsFavourite);

			return tags.ToList();
		}

		public Tag Create(IEnumerable<Category> allCategories, string name, string ownerUId, bool isFavourite = false)
		{
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ownerUId))
			{
				throw new ArgumentException();
			}

		    // The settings are marked unsynchronized before the service creates the tag, so the
		    // flag is set even if creation then throws.
		    TagChanged();

            return this.tagService.Create(allCategories, name, ownerUId, isFavourite);
		}

		public void Delete(Tag tag)
		{
			this.tagService.Delete(tag.Name);
			this.compatibilityService.RemoveSubCategories(tag);
            TagChanged();
		}

		public void Update(Tag tagToUpdate)
		{
			// The stored tag is loaded and edited rather than saving tagToUpdate directly; an
			// unknown uid makes the call a no-op.
			Tag tag = this.tagService.Get(tagToUpdate.UId);

			if (tag == null)
			{
				return;
			}

			var timeStamp = this.dateTimeService.UtcTicks;

			// All related tags get the same timestamp as the edited tag.
			if (tag.Name != tagToUpdate.Name)
			{
				var relatedTags = this.tagService.GetByName(tag.Name);
				foreach (var relatedTag in relatedTags)
				{
					relatedTag.Name = tagToUpdate.Name;
					relatedTag.TimeStamp = timeStamp;
					this.tagService.Update(relatedTag);
				}
			}

			tag.Name = tagToUpdate.Name;
			tag.IsFavourite = tagToUpdate.IsFavourite;

			bool insertAndUpdateOrder = false;

			// Only a changed order triggers InsertAndUpdateOrder, and it runs after the tag itself
			// is saved.
			if (tag.Order != tagToUpdate.Order)
			{
				tag.Order = tagToUpdate.Order;
				insertAndUpdateOrder = true;
			}

			tag.TimeStamp = timeStamp;
			this.tagService.Update(tag);

			if (insertAndUpdateOrder)
			{
				this.tagService.InsertAndUpdateOrder(tag);
			}

		    TagChanged();
		}

		public void Update(IList<Tag> tags)
		{
			this.compatibilityService.UpdateSubCategories(tags);

			foreach (var tag in tags)
			{
				// Order comes from list position; for example, the third tag gets Order 2. Update
				// then compares it with the stored order, so only moved tags are reordered.
				tag.Order = tags.IndexOf(tag);
				Update(tag);
			}

            // Each Update call already marks changes; this call also covers an empty list.
            TagChanged();
		}

		public bool Exist(string name)
		{
			return this.tagService.Exist(name);
		}

		public void SetFavorite(string ownerUId, IEnumerable<string> names, bool isFavorite)
		{
			// Null or empty names change nothing, not even the synchronized flag.
			if (names == null || !names.Any())
			{
				return;
			}

			var sameNameTags = GetForCategory(ownerUId)
				.Where(tag => names.Contains(tag.Name))
				.ToList();

			foreach (var tag in sameNameTags)
			{
				tag.IsFavourite = isFavorite;
			}

			this.compatibilityService.UpdateSubCategories(sameNameTags);
			foreach (var tag in sameNameTags)
			{
				Update(tag);
			}
			// The tag matching the first given name, under this owner, gets a subcategory created;
			// if no tag matches, none is created.
			Tag lastAddedTag = sameNameTags.FirstOrDefault(t => t.Name.Equals(names.First()));
			if (lastAddedTag != null)
			{
				this.compatibilityService.CreateSubcategory(lastAddedTag);
			}

		    TagChanged();
		}

		private void TagChanged()
		{
            this.settingsService.AllChangesSynchronized = false;
		}
	}
}

/*
 * Manages tags that belong to categories and are stored through the tag repository. Tags are
 * copied into each top-level expense category, and deleting one only marks it as deleted. Whenever
 * the service creates, orders or deletes a tag, it stamps it with UTC ticks from the date-time
 * service. Deleting by name also strips the tag's Uid from every transaction that carries it,
 * through the transaction service, before the tag is marked deleted.
 */
namespace EvdeRen.Logic.Tags
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EvdeRen.Data;
    using EvdeRen.Data.Tags;
    using global::Services.CommonLogic.Common;

    using Evderen.Services.CommonLogic.Enums;
    using Evderen.Logic.Transactions.Interfaces;

    public class TagService : ITagService
    {
        private readonly ITagRepository tagRepository;
        private readonly IDateTimeService dateTimeService;
        private readonly ITransactionService transactionService;

        public TagService(ITagRepository tagRepository, IDateTimeService dateTimeService, ITransactionService transactionService) {
            this.transactionService = transactionService;
            this.dateTimeService = dateTimeService;
            this.tagRepository = tagRepository;
        }

        public Tag Get(string tagUid)
        {
            // A null or empty Uid returns null without a call to the repository.
            if (string.IsNullOrEmpty(tagUid))
            {
                return null;
            }

            return tagRepository.Get(tagUid);
        }

        /// <summary>
        /// Looks for an exact, case-sensitive name match among the owner's tags and returns null
        /// when there is none.
        /// </summary>
        public Tag Get(string ownerUid, string tagName)
        {
            return GetForCategory(ownerUid)
                .FirstOrDefault(tag => tag.Name.Equals(tagName));
        }

        /// <summary>
        /// Uids that the repository cannot resolve are skipped, so the list can be shorter than the
        /// input. The remaining tags keep the input order.
        /// </summary>
        public IList<Tag> Get(IEnumerable<string> tagUids)
        {
            IList<Tag> list = new List<Tag>();
            foreach (var t in tagUids)
            {
                Tag temp  = tagRepository.Get(t);
                if (temp != null)
                {
                    list.Add(tagRepository.Get(t));
                }
            }

            return list;
        }

        public IList<Tag> GetByName(string tagName)
        {
            return tagRepository.GetByName(tagName);
        }

        /// <summary>
        /// Adds a copy of the tag to every top-level category of type Expense or Both and returns
        /// the copy for ownerUId. It returns null when ownerUId is not one of those categories. For
        /// example, with top-level expense categories A and B and owner B, two tags are inserted
        /// and B's copy is returned.
        /// </summary>
        public Tag Create(IEnumerable<Category> allCategories, string name, string ownerUId, bool isFavourite = false)
        {
            IEnumerable<Category> categories = allCategories.Where(cat =>
                (cat.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.Expense || cat.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.Both)
                && string.IsNullOrEmpty(cat.ParentUid));

            Tag tagWithOwnerInside = null;
            long now = dateTimeService.UtcNow.Ticks;

            foreach (Category category in categories)
            {
                int tagsCount = TagsCountForOwner(category.Uid);

                // Order equals the tag count the category had before this insert, so the new tag
                // goes last. Only the owner's copy can be a favourite, and every copy gets the
                // same timestamp.
                Tag tag = new Tag
                {
                    UId = DbHelper.GenerateUid(),
                    Name = name,
                    OwnerUId = category.Uid,
                    Order = tagsCount,
                    IsFavourite = isFavourite && category.Uid == ownerUId,
                    TimeStamp = now
                };

                tagRepository.Insert(tag);

                if (category.Uid == ownerUId)
                {
                    tagWithOwnerInside = tag;
                }
            }

            return tagWithOwnerInside;
        }

        /// <summary>
        /// Gives the category a tag for every known tag name it does not yet have, so its tag names
        /// match those found in other categories.
        /// </summary>
        public void CreateForCategory(Category category)
        {
            List<string> allNames = GetAllNames();
            List<string> namesFor = GetNamesFor(category.Uid);

            IEnumerable<string> exceptedNames = allNames.Except(namesFor);
            long now = dateTimeService.UtcNow.Ticks;

            foreach (string exceptedName in exceptedNames)
            {
                // The count is read again before each insert, so every new tag's Order takes
                // account of tags added earlier in this loop.
                int tagsCount = tagRepository.TagsCountForOwner(category.Uid);

                var tag = new Tag
                {
                    UId = DbHelper.GenerateUid(),
                    Name = exceptedName,
                    OwnerUId = category.Uid,
                    Order = tagsCount,
                    TimeStamp = now
                };

                tagRepository.Insert(tag);
            }
        }

        public bool Exist(string name)
        {
            return tagRepository.Exist(name);
        }

        /// <summary>
        /// Deletes every tag that has this name, whatever its category. Each transaction that
        /// references the tag is first saved without the tag's Uid, and then the tag itself is
        /// marked deleted.
        /// </summary>
        public void Delete(string name)
        {
            IList<Tag> tags = GetByName(name);
            long now = dateTimeService.UtcNow.Ticks;

            foreach (Tag tag in tags)
            {
                IList<EvdeRen.Data.Transaction> transactions = transactionService.GetByTagUid(tag.UId);

                foreach (EvdeRen.Data.Transaction transaction in transactions)
                {
                    IList<string> tagUids = transaction.GetTagUIds();
                    tagUids.Remove(tag.UId);
                    transaction.AddTagUids(tagUids);

                    transactionService.Update(transaction);
                }

                Delete(tag);
            }
        }

        /// <summary>
        /// A soft delete: the row stays in the repository, flagged Deleted, with a new timestamp.
        /// </summary>
        private void Delete(Tag tag)
        {
            tag.TimeStamp = dateTimeService.UtcNow.Ticks;
            tag.Deleted = true;
            tagRepository.Update(tag);
        }

        public void DeleteForCategory(string ownerUId)
        {
            IList<Tag> tags = GetForCategory(ownerUId);
            foreach (Tag tag in tags)
            {
                Delete(tag);
            }
        }

        /// <summary>
        /// When the repository returns null, it is replaced with an empty list so callers can
        /// always enumerate the result.
        /// </summary>
        public IList<Tag> GetForCategory(string ownerUId)
        {
            IList<Tag> tags = tagRepository.GetByOwnerUid(ownerUId);
            if (tags == null)
            {
                tags = new List<Tag>();
            }

            return tags;
        }

        public void Update(Tag tag)
        {
            tagRepository.Update(tag);
        }

        /// <summary>
        /// Puts the given tag first among the owner's favourites and numbers the whole list 0, 1, 2
        /// and so on by their previous order. For example, favourites with orders 0 and 1 become 1
        /// and 2, and the new tag gets 0. Every item, the new tag included, is saved with Update.
        /// </summary>
        public void InsertAndUpdateOrder(Tag tag)
        {
            IEnumerable<Tag> tags = GetForCategory(tag.OwnerUId).Where(t => t.IsFavourite);
            var list = tags.OrderBy(t => t.Order).ToList();

            list.Insert(0, tag);

            var counter = 0;

            foreach (Tag item in list)
            {
                item.Order = counter;
                item.TimeStamp = dateTimeService.UtcTicks;
                counter++;
                Update(item);
            }
        }

        public IList<Tag> GetFavouritesForCategory(string ownerUId)
        {
            return GetForCategory(ownerUId).Where(tag => tag.IsFavourite).ToList();
        }

        private List<string> GetNamesFor(string categoryUid)
        {
            IList<Tag> tags = tagRepository.GetByOwnerUid(categoryUid);

            return tags.Select(tag => tag.Name).ToList();
        }

        /// <summary>
        /// Returns names from the repository's unique tags and leaves out those with null or empty
        /// names.
        /// </summary>
        public List<string> GetAllNames()
        {
            IList<Tag> tags = this.tagRepository.GetUniqueTags();
            if (!tags.Any()) return new List<string>();

            return tags.Where(t => !string.IsNullOrEmpty(t.Name)).Select(tag => tag.Name).ToList();
        }

        public int TagsCountForOwner(string uid)
        {
            return tagRepository.TagsCountForOwner(uid);
        }
    }
}

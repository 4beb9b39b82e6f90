/*
 * Keeps transactions and categories consistent between an older model, where a transaction points
 * straight at a subcategory, and a newer model, where it points at the parent category and names
 * the subcategory through a tag. A subcategory here is any category with a non-empty ParentUid. A
 * transaction holds both destinations: DestinationUid for the older model and DestinationUidVer2
 * for the newer one. The current-version path lifts subcategory destinations into
 * DestinationUidVer2 plus a tag, and the old-version path maps the first tag back to a
 * subcategory. The tag methods copy tag creation, renaming and removal onto subcategories with the
 * same name, and the Merge methods apply these rules to synced items one at a time.
 */
namespace EvdeRen.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvdeRen.Data;
    using EvdeRen.Data.Common;
    using EvdeRen.Data.Repositories;
    using EvdeRen.Data.Tags;
    using EvdeRen.Logic.Tags;

    public class CompatibilityService : ICompatibilityService
    {
        private readonly ILogger logger;

        private readonly ITagService tagService;

        private readonly ITransactionRepository transactionRepository;

        private readonly EvdeRen.Logic.Categories.Factories.ICategoryFactory categoryFactory;

        private readonly EvdeRen.Logic.Categories.ICategoryUiController categoryController;

        private readonly EvdeRen.Logic.Categories.ICategoryService categoryService;

        private readonly ITagRepository tagRepository;

        public CompatibilityService(
            ILogger logger,
            ITagService tagService,
            ITransactionRepository transactionRepository,
            EvdeRen.Logic.Categories.ICategoryUiController categryController,
            EvdeRen.Logic.Categories.Factories.ICategoryFactory categoryFactory,
            EvdeRen.Logic.Categories.ICategoryService categoryService,
            ITagRepository tagRepository)
        {
            this.tagRepository = tagRepository;
            this.categoryService = categoryService;
            this.categoryController = categryController;
            this.categoryFactory = categoryFactory;
            this.transactionRepository = transactionRepository;
            this.tagService = tagService;
            this.logger = logger;
        }

        /// <summary>
        /// Each transaction goes through the private current-version update. A failing item is
        /// reported to the logger as a SynchronizationMergeException carrying only the original
        /// message, and the loop moves on to the next item. The callback is raised only after an
        /// item succeeds.
        /// </summary>
        public void Merge(IEnumerable<Transaction> transactions, Action itemProcessedCallback = null)
        {
            if (transactions == null || !transactions.Any())
            {
                return;
            }

            foreach (var transaction in transactions)
            {
                try
                {
                    this.UpdateToCompatibilityWithCurrentVersion(transaction);

                    itemProcessedCallback.SafeRaise();
                }
                catch (Exception ex)
                {
                    this.logger.Report(new EvdeRen.Data.Exceptions.SynchronizationMergeException(ex.Message), string.Empty);
                }
            }
        }

        public void Merge(IEnumerable<Category> categories, Action itemProcessedCallback = null)
        {
            if (categories == null || !categories.Any())
            {
                return;
            }

            // Each category is converted to a tag first, and only then gets its own tags when it
            // can contain them. A failure on one category is logged and doesn't stop the others.
            foreach (var category in categories)
            {
                try
                {
                    this.ConvertToTags(category);

                    if (category.CanContainTags)
                    {
                        this.tagService.CreateForCategory(category);
                    }

                    itemProcessedCallback.SafeRaise();
                }
                catch (Exception ex)
                {
                    this.logger.Report(new EvdeRen.Data.Exceptions.SynchronizationMergeException(ex.Message), string.Empty);
                }
            }
        }

        /// <summary>
        /// Only live subcategories are handled, and nothing happens if a tag with the same name
        /// exists under any owner. Otherwise the stored category with the same uid is read, and a
        /// tag matching its parent and stored name is looked for. If none exists, a tag is created
        /// under the subcategory's parent. If one exists, it takes the incoming name. Example:
        /// incoming "Taxi" whose stored record is still named "Cab" renames the "Cab" tag to
        /// "Taxi".
        /// </summary>
        public void ConvertToTags(Category subcategory)
        {
            if (string.IsNullOrEmpty(subcategory.ParentUid) || subcategory.Deleted)
            {
                return;
            }

            if (this.tagService.Exist(subcategory.Name))
            {
                return;
            }

            var parentCategory = this.categoryController.Get(subcategory.Uid);
            var parentTag = this.tagService.Get(parentCategory.ParentUid, parentCategory.Name);

            if (parentTag == null)
            {
                this.tagService.Create(this.categoryController.GetAll(true), subcategory.Name, subcategory.ParentUid, true);
            }
            else
            {
                parentTag.Name = subcategory.Name;
                this.tagService.Update(parentTag);
            }
        }

        /// <summary>
        /// Fills the old-model DestinationUid before the transaction is saved.
        /// </summary>
        public void UpdateToCompatibilityWithOldVersion(Transaction transaction)
        {
            // The private update works on a fresh copy read from the repository and not on this
            // object, so DestinationUidVer2 and TagLine are copied back from storage afterwards.
            if (string.IsNullOrEmpty(transaction.DestinationUidVer2))
            {
                this.UpdateToCompatibilityWithCurrentVersion(transaction);

                var updatedTransaction = this.transactionRepository.Get(transaction.Uid);
                if (updatedTransaction != null)
                {
                    transaction.DestinationUidVer2 = updatedTransaction.DestinationUidVer2;
                    transaction.TagLine = updatedTransaction.TagLine;
                }
            }

            // Transactions with no tags, or whose source is an income category, keep the newer
            // destination as their old-model destination.
            if (string.IsNullOrEmpty(transaction.TagLine) || this.categoryController.Get(transaction.SourceUid).CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.Income)
            {
                transaction.DestinationUid = transaction.DestinationUidVer2;
            }
            else
            {
                // Only the first tag is used. Its subcategory is the one with the tag's name under
                // the tag's owner, with a fallback to DestinationUidVer2 when either the tag or
                // that subcategory is missing.
                var tags = transaction.GetTagUIds();
                var tagUid = tags.FirstOrDefault();

                var tag = this.tagService.Get(tagUid);

                if (tag == null)
                {
                    transaction.DestinationUid = transaction.DestinationUidVer2;
                }
                else
                {
                    var subcategory = this.GetSubcategoriesByName(tag.Name).FirstOrDefault(sc => sc.ParentUid == tag.OwnerUId);
                    transaction.DestinationUid = subcategory == null ? transaction.DestinationUidVer2 : subcategory.Uid;
                }
            }

            this.transactionRepository.Update(transaction);
        }

        /// <summary>
        /// Duplicates are grouped by owner and exact, case-sensitive name. The whole run sits in
        /// one try, so an exception stops the remaining groups and keeps the changes already
        /// written.
        /// </summary>
        public void ProcessDuplicateTags()
        {
            try
            {
                var duplicateTags = this.tagRepository.GetDuplicates();
                if (duplicateTags == null || !duplicateTags.Any())
                {
                    return;
                }

                foreach (var duplicatedTag in duplicateTags)
                {
                    var tags = this.tagRepository.GetByOwnerUid(duplicatedTag.OwnerUId).Where(t => t.Name.Equals(duplicatedTag.Name)).ToList();

                    // A favourite, non-deleted tag is kept first, otherwise the first tag found.
                    // Example: "Food" tags A (plain) and B (favourite) keep B, and A is removed.
                    var tagToLeav = tags.FirstOrDefault(t => t.IsFavourite && !t.Deleted) ?? tags.FirstOrDefault();

                    var tagsToRemove = tags.Except(new Tag[] { tagToLeav });

                    foreach (var tag in tagsToRemove)
                    {
                        var transactions = this.transactionRepository.GetByTagUid(tag.UId);

                        foreach (var transaction in transactions)
                        {
                            // TagLine is rewritten with a plain text Replace of the removed uid by
                            // the kept uid before the removed tag is deleted, so no transaction
                            // keeps pointing at a deleted tag.
                            transaction.TagLine = transaction.TagLine.Replace(tag.UId, tagToLeav.UId);
                            this.transactionRepository.Update(transaction);
                        }

                        this.tagRepository.Delete(tag);
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Report(e, string.Empty);
            }
        }

        /// <summary>
        /// Creates an expense subcategory named after the tag under the tag's owner when no
        /// subcategory with that name exists there. An income owner gets nothing, and a missing
        /// owner throws ArgumentException.
        /// </summary>
        public void CreateSubcategory(Tag tag)
        {
            var subcategories = this.GetSubcategoriesByName(tag.Name);
            // ParentUid is never null here, because GetSubcategoriesByName keeps only categories
            // with a non-empty ParentUid.
            var subcategory = subcategories.FirstOrDefault(s => s.ParentUid.Equals(tag.OwnerUId));
            var parentCategory = this.categoryController.Get(tag.OwnerUId);

            if (subcategory == null && (parentCategory == null || parentCategory.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.Expense))
            {
                if (parentCategory == null)
                {
                    throw new ArgumentException("parentUid");
                }
                var category = this.categoryFactory.Create(
                                    tag.Name,
                                    Evderen.Services.CommonLogic.Enums.CategoryType.Expense,
                                    "Salary",
                                    parentCategory.CurrencyId,
                                    0,
                                    parentCategory.Uid);
                this.categoryService.InsertCategory(category);
            }
        }

        /// <summary>
        /// Matches by name under every parent, not only the tag's owner. Transactions are
        /// redirected to the parent before each subcategory is deleted, so none is left pointing at
        /// a deleted category.
        /// </summary>
        public void RemoveSubCategories(Tag tag)
        {
            var subcategories = this.GetSubcategoriesByName(tag.Name);
            if (subcategories == null || !subcategories.Any())
            {
                return;
            }

            foreach (var subcategory in subcategories)
            {
                this.transactionRepository.RedirectToParent(subcategory.Uid);
                this.categoryController.Delete(this.categoryController.Get(subcategory.Uid), false);
            }
        }

        /// <summary>
        /// Each incoming tag carries the new name, and its stored copy supplies the previous one.
        /// This has to run before the renamed tags are saved through the tag service, or the lookup
        /// would return the new name.
        /// </summary>
        public void UpdateSubCategories(IList<Tag> tags)
        {
            if (tags == null)
            {
                throw new ArgumentException("tags");
            }

            foreach (var tag in tags)
            {
                var oldTag = this.tagService.Get(tag.UId);
                if (oldTag == null)
                {
                    continue;
                }

                var subcategories = this.GetSubcategoriesByName(oldTag.Name);
                if (subcategories == null)
                {
                    continue;
                }

                List<EvdeRen.Data.Category> categoriesToUpdate = new List<EvdeRen.Data.Category>();

                // Every subcategory with the old name is renamed and restamped, under any parent.
                // Each tag's group is sent to the category service as one batch.
                foreach (var subcategory in subcategories)
                {
                    subcategory.Name = tag.Name;
                    subcategory.Timestamp = DbHelper.CurrentTimestamp;
                    categoriesToUpdate.Add(subcategory);
                }

                this.categoryService.Update(categoriesToUpdate);
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and only categories that have a parent count as
        /// subcategories.
        /// </summary>
        private List<Category> GetSubcategoriesByName(string name)
        {
            return
                this.categoryController.GetAll(true)
                    .Where(c => c.Name.Equals(name) && !string.IsNullOrEmpty(c.ParentUid))
                    .ToList();
        }

        /// <summary>
        /// The filter is lazy, so each item is checked while iterating. Only live transactions
        /// whose two destination fields differ are updated.
        /// </summary>
        public void UpdateToCompatibilityWithCurrentVersion(IEnumerable<Transaction> transactions)
        {
            if (transactions == null || !transactions.Any())
            {
                return;
            }

            var toReset = transactions.Where(transaction => transaction.DestinationUid != transaction.DestinationUidVer2 && !transaction.Deleted);

            foreach (var transaction in toReset)
            {
                this.UpdateToCompatibilityWithCurrentVersion(transaction);
            }
        }

        /// <summary>
        /// Leaves deleted transactions and those already in sync untouched. All changes go to the
        /// copy reread from the repository, and that copy is what gets saved.
        /// </summary>
        private void UpdateToCompatibilityWithCurrentVersion(Transaction transaction)
        {
            if (transaction.DestinationUid == transaction.DestinationUidVer2 || transaction.Deleted)
            {
                return;
            }

            var recievedTransaction = this.transactionRepository.Get(transaction.Uid); // to avoid incorrect tag ids
            // The old-model destination is preferred, with DestinationUidVer2 as the fallback when
            // it is empty.
            var categoryUid = string.IsNullOrEmpty(recievedTransaction.DestinationUid) ? recievedTransaction.DestinationUidVer2 : recievedTransaction.DestinationUid;
            var category = this.categoryController.Get(categoryUid);

            // Example: destination "Taxi" under "Transport" sets DestinationUidVer2 to the
            // Transport uid and adds the Transport-owned "Taxi" tag, marking that tag as
            // favourite.
            if (!string.IsNullOrEmpty(category.ParentUid))
            {
                recievedTransaction.DestinationUidVer2 = category.ParentUid;

                var tag = this.tagService.Get(category.ParentUid, category.Name);

                var tags = recievedTransaction.GetTagUIds();
                if (tag == null)
                {
                    // When no matching tag exists, an empty list is passed on in place of the
                    // transaction's current tag uids.
                    tags = new List<string>();
                }
                else if (!tags.Contains(tag.UId))
                {
                    tags.Add(tag.UId);
                    tag.IsFavourite = true;
                    this.tagService.Update(tag);
                }

                recievedTransaction.AddTagUids(tags);
            }
            else
            {
                // A top-level category is already its own newer-model destination.
                recievedTransaction.DestinationUidVer2 = category.Uid;
            }

            this.transactionRepository.Update(recievedTransaction);
        }
    }
}

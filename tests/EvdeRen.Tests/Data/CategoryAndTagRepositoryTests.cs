/*
 * Repository tests for categories and tags, run on the fresh database that DataFolder creates for
 * each test. Each test inserts rows, then checks what comes back from a different kind of query.
 * The queries covered are the lists that hide deleted rows, selection of rows changed after a sync
 * timestamp, saving of orders changed in memory, and detection of duplicate tag names.
 */
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Data.Tags;
using Evderen.Services.CommonLogic.Enums;
using Xunit;

namespace EvdeRen.Tests.Data
{
    public class CategoryAndTagRepositoryTests : DataFolder
    {
        [Fact]
        public void Deleted_categories_and_tags_are_left_out_of_what_screens_list()
        {
            var categories = new CategoryCacheRepository(Db);
            categories.Insert(new Category { Uid = "food", Name = "Food", CategoryType = CategoryType.Expense });
            categories.Insert(new Category { Uid = "old", Name = "Old", CategoryType = CategoryType.Expense, Deleted = true });
            var tags = new TagRepository(Db);
            tags.Insert(new Tag { UId = "t1", Name = "lunch", OwnerUId = "food" });
            tags.Insert(new Tag { UId = "t2", Name = "party", OwnerUId = "food", Deleted = true });

            Assert.Equal(new[] { "food" }, categories.GetAllExcludeDeleted().Select(c => c.Uid));
            // GetAll still includes the deleted category, so the count is 2.
            Assert.Equal(2, categories.GetAll().Count);
            Assert.Equal(new[] { "t1" }, tags.GetByOwnerUid("food").Select(t => t.UId));
            Assert.Equal(1, tags.TagsCountForOwner("food"));
            // Exist looks up a tag by name, and the only "party" tag is deleted, so the result is
            // false.
            Assert.False(tags.Exist("party"));
            // GetUniqueTags yields only "lunch" because "party" is deleted.
            Assert.Equal(new[] { "lunch" }, tags.GetUniqueTags().Select(t => t.Name));
        }

        [Fact]
        public void Categories_and_tags_changed_after_the_timestamp_go_to_sync()
        {
            var categories = new CategoryCacheRepository(Db);
            categories.Insert(new Category { Uid = "synced", Timestamp = 10 });
            categories.Insert(new Category { Uid = "changed", Timestamp = 30, Deleted = true });
            var tags = new TagRepository(Db);
            tags.Insert(new Tag { UId = "synced", TimeStamp = 10 });
            tags.Insert(new Tag { UId = "changed", TimeStamp = 30, Deleted = true });

            // Only the row stamped 30 is newer than 20. Being deleted does not keep it out of
            // sync.
            Assert.Equal(new[] { "changed" }, categories.GetUpdates(20).Select(c => c.Uid));
            Assert.Equal(new[] { "changed" }, tags.GetUpdates(20).Select(t => t.UId));
            // A second repository over the same Db gives the same answer.
            Assert.Equal(new[] { "changed" }, new CategoryCacheRepository(Db).GetUpdates(20).Select(c => c.Uid));
        }

        [Fact]
        public void New_orders_set_on_the_shared_categories_are_saved_by_UpdateOrders()
        {
            var categories = new CategoryCacheRepository(Db);
            categories.Insert(new Category { Uid = "a", Order = 0 });
            categories.Insert(new Category { Uid = "b", Order = 1 });

            // Nothing has changed since insert, so UpdateOrders reports false.
            Assert.False(categories.UpdateOrders());

            // The orders are changed on the objects Get returns, with no Update call. UpdateOrders
            // must find the change by itself.
            categories.Get("a").Order = 1;
            categories.Get("b").Order = 0;

            Assert.True(categories.UpdateOrders());
            // Reading through a fresh repository shows the swapped orders reached the database:
            // "b" is now 0 and "a" is 1.
            Assert.Equal(new[] { "b", "a" }, new CategoryCacheRepository(Db).GetAll().OrderBy(c => c.Order).Select(c => c.Uid));
        }

        [Fact]
        public void A_tag_name_held_twice_by_one_category_is_a_duplicate()
        {
            var tags = new TagRepository(Db);
            tags.Insert(new Tag { UId = "1", Name = "lunch", OwnerUId = "food" });
            tags.Insert(new Tag { UId = "2", Name = "lunch", OwnerUId = "food" });
            tags.Insert(new Tag { UId = "3", Name = "lunch", OwnerUId = "fun" });

            // Single() requires exactly one result. The two "lunch" tags under "food" make one
            // duplicate; the "lunch" under "fun" has another owner, so it is not one.
            var duplicate = tags.GetDuplicates().Single();

            Assert.Equal("food", duplicate.OwnerUId);
            Assert.Equal("lunch", duplicate.Name);
        }
    }
}

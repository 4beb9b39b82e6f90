/*
 * A list of the tags of the category whose uid arrives in the "EditSubcategoriesExtra_CategoryUid"
 * extra. Tapping a tag offers Edit or Delete, and the button adds a tag; both go through a name
 * dialog that ignores blank or existing names. Every change reloads the whole list from the tag
 * controller. The activity result is written at start and again after each add or delete, so
 * whatever way the screen is left, the caller reads the latest state.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using EvdeRen.Data;
    using EvdeRen.Data.Tags;
    using EvdeRen.Logic;
    using EvdeRen.Logic.Categories;
    using EvdeRen.Logic.Tags;
    using FloatingActionButton = Android.Support.Design.Widget.FloatingActionButton;

    // A category's tags: add, rename, delete. The result names the tag added last
    // ("tag_favourite_uid") and the deleted ones ("unselected_tag_uids") for TagsScrollView.
    [Activity(Name = "com.torrovan.evderen.material.EditTagsActivityNew", Theme = "@style/ThemeLight", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditTagsActivityNew : CustomActivity
    {
        /// <summary>
        /// Grows over the whole visit. Each deleted tag leaves the list, so it can only be added
        /// once.
        /// </summary>
        private readonly List<string> deletedTagUids = new List<string>();
        private ITagController tagController;
        private string categoryUid;
        /// <summary>
        /// Only the most recently added tag is kept. It stays null if nothing was added or if
        /// Create returned null.
        /// </summary>
        private string addedTagUid;
        /// <summary>
        /// Kept in the same order as the adapter's names, so a list position indexes this list
        /// directly.
        /// </summary>
        private List<Tag> tags;
        private ListView tagsListView;
        private TextView noTagsTextView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            tagController = IoCContainer.Container.Resolve<ITagController>();
            categoryUid = Intent.GetStringExtra("EditSubcategoriesExtra_CategoryUid");

            SetContentView(Resource.Layout.edit_tags_activity);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = Text.Current.Tags;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            noTagsTextView = FindViewById<TextView>(Resource.Id.edit_tags_no_tags_text);
            noTagsTextView.Text = Text.Current.NoTags;

            tagsListView = FindViewById<ListView>(Resource.Id.edit_tags_recycler_view);
            // e.Position maps straight into tags because the adapter was built from this list.
            tagsListView.ItemClick += (sender, e) => ShowTagActions(tags[e.Position]);

            var addButton = FindViewById<FloatingActionButton>(Resource.Id.edit_tags_fab);
            // A new tag starts with an empty name.
            addButton.Click += (sender, e) => ShowNameDialog(string.Empty, AddTag);

            LoadTags();
            SetTagsResult();
        }

        private void LoadTags()
        {
            tags = tagController.GetForCategory(categoryUid).ToList();
            tagsListView.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, tags.Select(tag => tag.Name).ToList());
            noTagsTextView.Visibility = tags.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ShowTagActions(Tag tag)
        {
            DialogHelper.ShowOptionDialogWithoutButtons(this, tag.Name, new[] { Text.Current.Edit, Text.Current.Delete }, -1, (dialogTag, position) =>
            {
                // Option 0 is Edit; any other choice deletes the tag.
                if (position == 0)
                {
                    ShowNameDialog(tag.Name, name => RenameTag(tag, name));
                }
                else
                {
                    DeleteTag(tag);
                }
            });
        }

        private void ShowNameDialog(string name, Action<string> onSaved)
        {
            var dialog = EditTextDialog.NewInstance(Text.Current.Name, Text.Current.SaveButton, false, Text.Current.Name, name);
            dialog.TextSaved += newName =>
            {
                // The name is trimmed first. An empty name, or one tagController.Exist reports, is
                // dropped silently and nothing is saved.
                newName = newName.Trim();
                if (newName.Length > 0 && !tagController.Exist(newName))
                {
                    onSaved(newName);
                }
            };
            dialog.Show(SupportFragmentManager, string.Empty);
        }

        private void AddTag(string name)
        {
            var allCategories = IoCContainer.Container.Resolve<ICategoryService>().GetAll();
            // Creating needs every category, not only this one. A null result from Create leaves
            // addedTagUid null through the ?. operator.
            addedTagUid = tagController.Create(allCategories, name, categoryUid, true)?.UId;
            LoadTags();
            SetTagsResult();
        }

        private void RenameTag(Tag tag, string name)
        {
            tag.Name = name;
            tagController.Update(tag);
            // A rename leaves the result intent unchanged, because it holds only the added uid and
            // the deleted uids.
            LoadTags();
        }

        private void DeleteTag(Tag tag)
        {
            tagController.Delete(tag);
            // The uid is recorded so the caller can drop the tag from its selection.
            deletedTagUids.Add(tag.UId);
            LoadTags();
            SetTagsResult();
        }

        // Set from the start: TagsScrollView reads the result's intent however the screen is left.
        private void SetTagsResult()
        {
            var result = new Intent();
            // Both extras are rewritten each time: the last added uid and every uid deleted so
            // far.
            result.PutExtra("tag_favourite_uid", addedTagUid);
            result.PutExtra("unselected_tag_uids", deletedTagUids.ToArray());
            SetResult(Result.Ok, result);
        }
    }
}

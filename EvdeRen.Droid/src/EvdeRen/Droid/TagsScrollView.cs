/*
 * Shows the tags of one category as a horizontal strip of check boxes and keeps SelectedTags in
 * step with the user's choices. SetCategory builds the visible tag list from the category's
 * favourites, the transaction's tags and the already selected tags, matching by name, then redraws
 * the strip with selected tags first. Check box clicks and the add/edit button both need a
 * license; without one they open the premium screen instead. With a license, the edit screen's
 * result refreshes names, drops unselected tags and may add a favourite, and the Add/Remove events
 * report which tag uids changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Data.Tags;
using EvdeRen.Droid.Premium;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Tags;
using EvdeRen.Premium;

namespace EvdeRen.Droid
{
    public class TagsScrollView : LinearLayout
    {
        /// <summary>
        /// Each event starts with a no-op handler, so raising it never needs a null check;
        /// TagStateChangedHasHandler relies on this.
        /// </summary>
        public event Action<string, bool> TagStateChanged = (uid, isChecked) => { };
        public event Action<string> RemoveTagFromTransaction = uid => {};
        public event Action<string> AddTagToTransaction = uid => { };

        private HorizontalScrollView scrollView;
        private ImageButton addEditBtn;
        /// <summary>
        /// Tags currently shown in the strip; rebuilt on every SetCategory call.
        /// </summary>
        List<Tag> tags;
        /// <summary>
        /// Set by SetCategory and passed to the edit screen.
        /// </summary>
        public string CategoryUid { get; private set; }
        /// <summary>
        /// May be replaced wholesale by SetSelectedTags, ChangeNamesInSelectedTags and SetCategory,
        /// so callers should not keep the list instance.
        /// </summary>
        public List<Tag> SelectedTags { get; private set; }
        private IPremiumActivityIntentFactory premiumActivityIntentFactory;

        public TagsScrollView(Context context) : base(context)
        {
            Initialize();
        }


        public TagsScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public TagsScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // Inflates the layout into this view itself, so the scroll view and button below are
            // found among its own descendants.
            inflater.Inflate(Resource.Layout.tags_scroll_view, this);
            scrollView = FindViewById<HorizontalScrollView>(Resource.Id.tagScrollView);
            SelectedTags = new List<Tag>();
            addEditBtn = FindViewById<ImageButton>(Resource.Id.addEditBtn);
            addEditBtn.Click += (sender, e) =>
            {
                // Without a license the button only logs the tap and opens the premium screen; the
                // edit screen is not opened.
                if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
                {
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.TransactionPremiumTagTap);
                    var intent = premiumActivityIntentFactory.Create(this.Context, PremiumFromScreenEnum.EditTags);
                    this.Context.StartActivity(intent);
                }
                else
                {
                    var intent = new Intent(this.Context, typeof(EditTagsActivityNew));
                    intent.PutExtra("EditSubcategoriesExtra_CategoryUid", CategoryUid);
                    // The edit screen receives the category and the currently selected uids so it
                    // can show them as checked.
                    intent.PutExtra("selected_tag_uids", GetSelectedUids());
                    (Context as CustomActivity).StartForResult(intent, (resultCode, resultIntent) =>
                    {
                        // These two steps run for any result code, so renames and removals made in
                        // the edit screen are applied even when it does not return Ok.
                        ChangeNamesInSelectedTags();
                        DeleteUnselectedTags(resultIntent);

                        if (resultCode == Result.Ok)
                        {
                            // Only an Ok result is read for a favourite uid; a missing or unknown
                            // tag leaves the selection unchanged.
                            var tag =
                                IoCContainer.Container.Resolve<ITagController>()
                                    .Get(resultIntent.GetStringExtra("tag_favourite_uid"));

                            if (tag == null)
                            {
                                return;
                            }
                            // Either a uid match or a name match blocks the add. Example: if a tag
                            // named "Food" is already selected under another uid, the returned
                            // "Food" tag is not added again.
                            if (SelectedTags.FindIndex(t => t.UId == tag.UId) == -1 &&
                                 SelectedTags.FindIndex(t => t.Name == tag.Name) == -1)
                            {
                                SelectedTags.Add(tag);
                            }
                        }
                    });
                }
            };
        }
        
        /// <summary>
        /// Removes each tag the edit screen reports as unselected and raises
        /// RemoveTagFromTransaction for each one removed. Uids the tag controller no longer returns
        /// are skipped.
        /// </summary>
        private void DeleteUnselectedTags(Intent resultIntent)
        {
            string[] tagUids = resultIntent.GetStringArrayExtra("unselected_tag_uids");
            if (tagUids != null)
            {
                foreach (var uid in tagUids)
                {
                    var tag =
                        IoCContainer.Container.Resolve<ITagController>()
                            .Get(uid);

                    if (tag == null)
                    {
                        continue;
                    }

                    var index = SelectedTags.FindIndex(t => t.UId == tag.UId);
                    var sameNameIndex = SelectedTags.FindIndex(t => t.Name == tag.Name);
                    // Removal needs both a selected tag with this uid and a selected tag with this
                    // name; a uid match on its own removes nothing.
                    if (index != -1 && sameNameIndex != -1)
                    {
                        SelectedTags.RemoveAt(index);
                        RemoveTagFromTransaction(uid);
                    }
                }
            }
        }


        /// <summary>
        /// Replaces each selected tag whose stored name differs from the controller's current copy,
        /// keeping its position; tags the controller cannot find are kept as they are.
        /// </summary>
        private void ChangeNamesInSelectedTags()
        {
            // Changes go into a copy so the list being enumerated is not modified during the loop.
            List<Tag> newSelectedTags = new List<Tag>(SelectedTags);
            foreach (var selectedTag in SelectedTags)
            {
                var tagByUid =
                    IoCContainer.Container.Resolve<ITagController>()
                        .Get(selectedTag.UId);

                if (tagByUid == null)
                {
                    continue;
                }

                // FindIndex returns the first entry with this uid, so with duplicate uids only the
                // first position is ever updated.
                var index = SelectedTags.FindIndex(t => t.UId == selectedTag.UId);
                if (SelectedTags[index].Name != tagByUid.Name)
                {
                    newSelectedTags[index] = tagByUid;
                }
            }

            SelectedTags = newSelectedTags;
        }

        /// <summary>
        /// Keeps the selection's order for the intent extra; an empty selection gives an empty
        /// array.
        /// </summary>
        private string[] GetSelectedUids()
        {
            var uids = new string[SelectedTags.Count];
            var i = 0;
            foreach (var t in SelectedTags)
            {
                uids[i] = t.UId;
                i++;
            }

            return uids;
        }

        /// <summary>
        /// The given list is adopted only while nothing is selected yet; otherwise only the check
        /// boxes are synced to the current selection.
        /// </summary>
        public void SetSelectedTags(List<Tag> selectedTags)
        {
            if (SelectedTags.Count == 0)
            {
                this.SelectedTags = selectedTags;
            }

            var strip = scrollView.GetChildAt(0) as LinearLayout;

            if (strip != null)
            {
                for (var i = 0; i < strip.ChildCount; i++)
                {
                    // CreateCheckBox stores each tag's uid in the check box's Tag; children that
                    // are not check boxes, such as the no-tags text, are skipped.
                    var cb = strip.GetChildAt(i) as CheckBox;
                    if (cb != null)
                    {
                        var tagUId = cb.Tag.ToString();
                        if (SelectedTags.FindIndex(t => t.UId == tagUId) != -1)
                        {
                            cb.Checked = true;
                        }
                        else
                        {
                            cb.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The name check decides whether to try, but the removal itself uses List.Remove, which
        /// matches by Tag equality rather than by name.
        /// </summary>
        public void UnselectTags(List<Tag> tags)
        {
            foreach (var tag in tags)
            {
                if (SelectedTags.FindIndex(t => t.Name == tag.Name) != -1)
                {
					SelectedTags.Remove(tag);
                }
            }
        }

        /// <summary>
        /// Removes the first selected tag for each uid; uids that are not selected are ignored.
        /// </summary>
        public void UnselectTags(List<string> tagUids)
        {
            foreach (var uid in tagUids)
            {
                var i = SelectedTags.FindIndex(t => t.UId == uid);
                if (i != -1)
                {
                    SelectedTags.RemoveAt(i);
                }
            }
        }

        public void SetCategory(string categoryUid, IList<string> tagsFromTransaction = null)
        {
            CategoryUid = categoryUid;
            // Starts from the category's favourites; transaction tags and selected tags are then
            // added only when no shown tag has the same name.
            tags = IoCContainer.Container.Resolve<ITagController>().GetFavouritesForCategory(categoryUid).ToList();
            AddTagsFromTransaction(tagsFromTransaction);
            var allTagsForCategory =
                IoCContainer.Container.Resolve<ITagController>().GetForCategory(categoryUid).ToList();
            // A selected tag that is not among the favourites is shown only if the category has a
            // tag with the same name.
            foreach (var selectedTag in SelectedTags)
            {
                if (tags.FindIndex(t => t.Name == selectedTag.Name) == -1)
                {
                    var index = allTagsForCategory.FindIndex(t => t.Name == selectedTag.Name);
                    if (index != -1)
                    {
                        tags.Add(allTagsForCategory[index]);
                    }
                }
            }
            
            // Swaps in the category's own tag objects wherever names match, in both lists.
            // Example: a selected tag named "Taxi" is replaced by this category's "Taxi" tag and
            // takes its uid.
            foreach (var tag in allTagsForCategory)
            {
                var ind = SelectedTags.FindIndex(t => t.Name == tag.Name);
                if (ind != -1)
                {
                    SelectedTags[ind] = tag;
                }
                var i = tags.FindIndex(t => t.Name == tag.Name);
                if (i != -1)
                {
                    tags[i] = tag;
                }
            }

            // The views are rebuilt from scratch on every call, which drops the previous check
            // boxes and their click handlers.
            scrollView.RemoveAllViews();

            // With no tags, a placeholder text fills the row and the button shows the inactive
            // plus icon.
            if (tags.Count == 0)
            {
                var startStrip = new LinearLayout(this.Context);
                startStrip.SetGravity(GravityFlags.CenterVertical);
                var startStripParams = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                startStripParams.Weight = 1;
                startStrip.LayoutParameters = startStripParams;
                var text = CreateAddTagsText();
                startStrip.AddView(text);
                scrollView.AddView(startStrip);
                addEditBtn.SetImageDrawable(Context.Resources.GetDrawable(Resource.Drawable.plus_icon_big_inactive_picaso));
            }
            else
            {
                var strip = new LinearLayout(Context);
                strip.Orientation = Orientation.Horizontal;
                strip.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, (int) this.Resources.GetDimension(Resource.Dimension.stripSize));
                strip.SetGravity(GravityFlags.CenterVertical);

                //Sorting. Selected tags shoud be first.
                tags = tags.OrderByDescending(t => SelectedTags.FindIndex(tag => tag.UId == t.UId) != -1).ToList();

            

                // The ordering above sorts on a bool and is stable, so selected tags come first
                // and each group keeps its earlier order; each box starts checked if its uid is
                // selected.
                foreach (var tag in tags)
                {
                    var checkBox = CreateCheckBox(tag);
                    strip.AddView(checkBox);

                    if (SelectedTags.FindIndex(t => t.UId == tag.UId) != -1)
                    {
                        checkBox.Checked = true;
                    }
                }
                scrollView.AddView(strip);
                addEditBtn.SetImageDrawable(Context.Resources.GetDrawable(Resource.Drawable.edit_tags_btn_new));
            }

            // Runs after either branch, so without a license the yellow plus icon replaces
            // whichever icon was just set.
            if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                addEditBtn.SetImageDrawable(Context.Resources.GetDrawable(Resource.Drawable.yellow_plus_tags_btn));
            }
        }

        /// <summary>
        /// Adds each known, non-deleted transaction tag whose name is not already shown; a null
        /// list adds nothing.
        /// </summary>
        private void AddTagsFromTransaction(IList<string> tagsFromTransaction = null)
        {
            if (tagsFromTransaction != null)
            {
                foreach (var tagUid in tagsFromTransaction)
                {
                    var tag = IoCContainer.Container.Resolve<ITagController>().Get(tagUid);
                    if (tag == null)
                    {
                        continue;
                    }

                    var i = tags.FindIndex(t => t.Name == tag.Name);
                    if (!tag.Deleted && i == -1)
                    {
                        tags.Add(tag);
                    }
                }
            }
        }

        private TextView CreateAddTagsText()
        {
            var text = new TextView(Context);
            var textParams = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.MatchParent);
            text.Gravity = GravityFlags.CenterVertical;
            text.LayoutParameters = textParams;
            text.SetPadding(MultipleScreens.DpToPx(15), 0, 0, 0);
            text.SetTypeface(TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf"), TypefaceStyle.Normal);
            text.SetTextSize(ComplexUnitType.Dip, 17);
            text.SetTextColor(Color.Rgb(207, 207, 207));
            text.Text = Text.Current.NoTags;
            return text;
        }

        private CheckBox CreateCheckBox(Tag tag)
        {
            // Inflated without a parent, which is why the layout params are set explicitly below.
            var checkBox = (CheckBox)((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.tag_checkbox, null);
            checkBox.Tag = tag.UId;
            checkBox.Text = tag.Name;
            var checkBoxParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            checkBoxParams.SetMargins(MultipleScreens.DpToPx(5), 0, MultipleScreens.DpToPx(5), 0);
            checkBox.LayoutParameters = checkBoxParams;
            // Click fires after the check box has toggled, so Checked here is already the new
            // state.
            checkBox.Click += (sender, e) =>
            {
                // Without a license the toggle is undone and the premium screen opened, so the
                // selection does not change.
                if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
                {
                    checkBox.Checked = false;
                    var intent = premiumActivityIntentFactory.Create(this.Context, PremiumFromScreenEnum.EditTags);
                    this.Context.StartActivity(intent);
                }
                else
                {
                    // Checking raises AddTagToTransaction and then adds the tag; unchecking raises
                    // RemoveTagFromTransaction only when the tag was actually selected.
                    if (checkBox.Checked)
                    {
                        AddTagToTransaction(tag.UId);
                        SelectedTags.Add(tag);
                    }
                    else
                    {
                        var index = SelectedTags.FindIndex(t => t.UId == tag.UId);
                        if (index != -1)
                        {
                            RemoveTagFromTransaction(SelectedTags[index].UId);
                            SelectedTags.RemoveAt(index);
                        }
                    }
                }
            };
            return checkBox;
        }
		
        public bool TagStateChangedHasHandler()
        {
            // The invocation list always holds the default no-op handler, so more than one entry
            // means a subscriber exists. Example: one subscriber gives two entries and returns
            // true.
            var invocationsNumber = TagStateChanged.GetInvocationList().Count();
            return invocationsNumber > 1;
        }
    }
}

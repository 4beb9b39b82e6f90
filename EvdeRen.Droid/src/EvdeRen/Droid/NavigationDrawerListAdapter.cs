/*
 * Adapter for the navigation drawer list. The constructor builds the menu entries, each with an
 * icon resolved from a theme attribute, localized text and an Indexes constant, and drops the SMS
 * entry when the SMS service reports the feature unavailable for the device language. The host can
 * then call RemoveRateUsIfNeeded and UpdateProfile to shrink or grow the list; entries are found
 * by Index rather than position because removals shift positions. GetView binds each row through a
 * view holder stored in the row's Tag.
 */
using System;
using Android.App;
using Android.Support.V4.Widget;
using Android.Widget;
using Android.Views;
using EvdeRen.Data;
using System.Collections.Generic;
using Utils;
using EvdeRen.Logic.Sms;
using EvdeRen.Logic;
using Java.Util;

namespace EvdeRen.Droid
{
    public class NavigationDrawerListAdapter : BaseAdapter<SettingsItem>
    {
        private List<SettingsItem> _items;
        private Activity _context;
        /// <summary>
        /// Kept as one instance so UpdateProfile can find and remove it by reference; SettingsItem
        /// does not override Equals.
        /// </summary>
        private SettingsItem _profileItem;

        public NavigationDrawerListAdapter(Activity context):base()
        {
            _context = context;
            _profileItem = new SettingsItem
            {
                DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_profile),
                Text = Text.Current.Profile,
                Index = Indexes.PROFILE
            };
            // The SMS icon follows the app's text language, ru or otherwise, while the
            // availability check below uses the device locale's language.
            _items = new List<SettingsItem>
            {
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_help), Text = Text.Current.Feed, Index = Indexes.MAIN},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_expense_for_day), Text = Text.Current.SpendingsForDay, Index = Indexes.SPENDINGS_FOR_DAY},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_statistic), Text = Text.Current.Statistics, Index = Indexes.STATISTIC},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_history), Text = Text.Current.SpendingsHistory, Index = Indexes.HISTORY},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_rate_us), Text = Text.Current.RateUs, Index = Indexes.RATE_US},
                new SettingsItem{ DrawableId = Text.Language == "ru" ? AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_sms_ru) : AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_sms_en), Text = Text.Current.SmsToolBarTitle, Index = Indexes.SMS},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_settings), Text = Text.Current.Settings, Index = Indexes.SETTINGS},
                new SettingsItem{ DrawableId = AttributeHelper.GetDrawableIdFromAttribute(_context, Resource.Attribute.ic_help), Text = Text.Current.Help, Index = Indexes.HELP}
            };

            var smsService = IoCContainer.Container.Resolve<ISmsService>();
            if (!smsService.IsSmsFeatureAvailable(Locale.Default.Language))
            {
                var index = _items.FindIndex(item => item.Index == Indexes.SMS);
                if (index != -1)
                {
                    _items.RemoveAt(index);
                    NotifyDataSetChanged();
                }
            }
        }

        /// <summary>
        /// Ids equal positions, so an item's id changes when an entry above it is removed or the
        /// profile entry is inserted.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override SettingsItem this[int index]
        {
            get { return _items[index]; }
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Removes Rate Us once the settings report the popup as shown; repeated calls find nothing
        /// and change nothing.
        /// </summary>
        public void RemoveRateUsIfNeeded()
        {
            var settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            if (settingsService.IsRateUsPopupShown)
            {
                var index = _items.FindIndex(item => item.Index == Indexes.RATE_US);
                if (index != -1)
                {
                    _items.RemoveAt(index);
                    NotifyDataSetChanged();
                }
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            // A row view is inflated only when no recycled view is offered; its holder is wrapped
            // in JavaObjectWrapper because a View's Tag must be a Java object.
            if (convertView == null)
            {
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.settings_item, null);
                var textView = convertView.FindViewById<TextView>(Resource.Id.settingsItemText);
                convertView.Tag = new JavaObjectWrapper<SettignsItemViewHolder>(new SettignsItemViewHolder(textView, item.Index));
            }
            
            var holder = (convertView.Tag as JavaObjectWrapper<SettignsItemViewHolder>).Value;
            // Index and content are rebound on every call, since a recycled view still holds the
            // values of the row it showed before.
            holder.Index = item.Index;
            holder.TextView.Text = item.Text;
            holder.TextView.SetCompoundDrawablesWithIntrinsicBounds(item.DrawableId, 0, 0, 0);
            return convertView;
        }

        /// <summary>
        /// The profile entry is shown at the top only while a sync email is set; the Contains check
        /// prevents a second insertion or a pointless removal. NotifyDataSetChanged runs even when
        /// nothing changed.
        /// </summary>
        public void UpdateProfile()
        {
            bool containsPosition = _items.Contains(_profileItem);

            if (string.IsNullOrEmpty(IoCContainer.Container.Resolve<ISettingsService>().EmailForSync))
            {
                if (containsPosition)
                {
                    _items.Remove(_profileItem);    
                }
            }
            else
            {
                if (!containsPosition)
                    _items.Insert(0, _profileItem);
            }

            NotifyDataSetChanged();
        }
    }

    /// <summary>
    /// Row state attached to a view's Tag: the text view to fill and the Index of the entry last
    /// bound to it.
    /// </summary>
    public class SettignsItemViewHolder
    {
        public SettignsItemViewHolder(TextView textView, int index)
        {
            TextView = textView;
            Index = index;
        }

        public int Index { get; set; }
        public TextView TextView { get; set; }
    }

    /// <summary>
    /// One drawer entry: DrawableId is shown as the text's left compound drawable, and Index
    /// identifies the entry independently of its position.
    /// </summary>
    public class SettingsItem
    {
        public int DrawableId { get; set; }
        public string Text { get; set; }
        public int Index { get; set; }
    }
}

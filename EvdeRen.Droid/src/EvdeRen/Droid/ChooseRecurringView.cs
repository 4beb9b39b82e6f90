/*
 * List for picking how often an entry recurs: rows show localized names, and a tap stores the
 * matching RecurringType in the public property, which starts as Never.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;
using EvdeRen.Data;
using Java.Lang;
using Object = Java.Lang.Object;

namespace EvdeRen.Droid
{
    public class ChooseRecurringView : LinearLayout
    {
        /// <summary>
        /// Parallel to _typeNames: the clicked row position indexes this array, so both must keep
        /// the same order and length.
        /// </summary>
        private RecurringType[] _types = {
            RecurringType.Never, RecurringType.Daily, RecurringType.Weekly,
            RecurringType.BiWeekly, RecurringType.OnceInFourWeeks, RecurringType.Monthly,
            RecurringType.Quarterly, RecurringType.Annualy
        };

        /// <summary>
        /// Texts are read from Text.Current when the view is constructed, so a later language
        /// change does not relabel an existing view.
        /// </summary>
        private string[] _typeNames = {
            Text.Current.Never, Text.Current.Daily, Text.Current.Weekly,
            Text.Current.BiWeekly, Text.Current.OnceInFourWeeks,
            Text.Current.Monthly, Text.Current.Quarterly, Text.Current.Annualy
        };

        private ListView _listView;

        public ChooseRecurringView(Context context): base(context)
        {
            Initialize();
        }

        public ChooseRecurringView(Context context, IAttributeSet attrs): base(context, attrs)
        {
            Initialize();
        }

        public ChooseRecurringView(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
        {
            Initialize();
        }

        public RecurringType RecurringType { get; set; }

        private void Initialize()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.choose_recurring_layout, this);

            RecurringType = RecurringType.Never;

            _listView = FindViewById<ListView>(Resource.Id.recurringTypes);
            _listView.Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleListItem1, _typeNames);
            _listView.ItemClick += (sender, e) => {
                // Only records the choice; no event is raised, so the owner has to read
                // RecurringType itself.
                RecurringType = _types[e.Position];
            };
        }
    }
}

/*
 * Provides a reusable settings list row with an icon, a small header, a value text, a lock icon
 * and a bottom separator, built from one inflated layout. The public members only forward to the
 * child views looked up in Initialize, so they may be used right after construction. Touches show
 * a ripple through RippleOnTouchListener.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using EvdeRen.Droid.MainScreen;

namespace EvdeRen.Droid
{
    public class SettingsValueRow : LinearLayout
    {
        private TextView _headerTextView;
        private TextView _valueTextView;
        private ImageView _iconView;
        private FrameLayout _separator;
        private ImageView _lockView;

        public SettingsValueRow(Context context) : base(context)
        {
            Initialize();
        }

        public SettingsValueRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SettingsValueRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Header and Value read and write the inflated text views directly. The row stores no copy
        /// of either string.
        /// </summary>
        public string Header
        {
            get { return this._headerTextView.Text; }
            set { this._headerTextView.Text = value; }
        }
        public string Value
        {
            get { return this._valueTextView.Text; }
            set { this._valueTextView.Text = value; }
        }

        public void SetIcon(int drawableId)
        {
            _iconView.SetImageResource(drawableId);
        }

        /// <summary>
        /// There is no way to show the separator again. A row that hides it keeps it hidden.
        /// </summary>
        public void HideSeparator()
        {
            _separator.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Visible shows the lock icon, and false removes it from the layout entirely with Gone,
        /// rather than keeping its space.
        /// </summary>
        public void UpdateLockIconVisibility(bool visible)
        {
            _lockView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Inflates into this row, so the row itself is the container of the icon and text views.
        /// The lookups below depend on the IDs in SettingsValueRow.
        /// </summary>
        private void Initialize()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.SettingsValueRow, this);

            _iconView = FindViewById<ImageView>(Resource.Id.IconImageView);
            _headerTextView = FindViewById<TextView>(Resource.Id.SmallHeaderTextView);
            _valueTextView = FindViewById<TextView>(Resource.Id.SmallValueTextView);
            _separator = FindViewById<FrameLayout>(Resource.Id.SettingsRowSeparator);
            _lockView = FindViewById<ImageView>(Resource.Id.SettingRowLockImageView);

            var tf = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");
            (_headerTextView.Typeface, _valueTextView.Typeface) = (tf, tf);

            // Every row gets its own listener instance.
            this.SetOnTouchListener(new RippleOnTouchListener());
        }
    }
}

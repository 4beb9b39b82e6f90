/*
 * Provides a settings list row with an icon, a header, a switch, a separator and a lock icon. Its
 * checked state lives in an inner CheckableRelativeLayout rather than in the switch. Checked and
 * Toggle forward to that inner layout, and ToggleClick is the event consumers subscribe to for
 * changes. All members depend on the child views that Initialize looks up.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using EvdeRen.Droid.MainScreen;
using Android.Support.V7.Widget;

namespace EvdeRen.Droid
{
    public class SettingsToggleRow : LinearLayout
    {
        private ImageView _iconView;
        private TextView _headerTextView;
        private SwitchCompat _switch;
        private LinearLayout _separator;
        private CheckableRelativeLayout _checkableLayout;
        private ImageView _lockView;

        /// <summary>
        /// Unlike the other constructors this one does not call Initialize, so on an instance
        /// created this way every child-view field is null and the members below would throw.
        /// </summary>
        public SettingsToggleRow(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SettingsToggleRow(Context context) : base(context)
        {
            Initialize();
        }

        public SettingsToggleRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SettingsToggleRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public string Header
        {
            get { return this._headerTextView.Text; }
            set { this._headerTextView.Text = value; }
        }

        public void SetIcon(int drawableId)
        {
            _iconView.SetImageResource(drawableId);
        }

        /// <summary>
        /// The checked value is stored in the inner checkable layout, not read from the switch.
        /// </summary>
        public bool Checked
        {
            get { return this._checkableLayout.Checked; }
            set { this._checkableLayout.Checked = value; }
        }

        /// <summary>
        /// Hides only the switch. Checked and Toggle keep working through the inner layout.
        /// </summary>
        public void SetSwitchVisibility(bool visible)
        {
            _switch.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void HideSeparator()
        {
            _separator.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public event Action ToggleClick = () => { };

        public void Toggle()
        {
            _checkableLayout.Toggle();
        }

        public void UpdateLockIconVisibility(bool visible)
        {
            _lockView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Initialize()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.SettingsToggleRow, this);

            _iconView = FindViewById<ImageView>(Resource.Id.IconImageView);
            _headerTextView = FindViewById<TextView>(Resource.Id.SmallHeaderTextView);
            _headerTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");

            _switch = FindViewById<SwitchCompat>(Resource.Id.SettingsSwitch);
            // Here the separator is looked up as a LinearLayout, while SettingsValueRow uses a
            // FrameLayout. The generic lookup type must match the element in the respective
            // layout.
            _separator = FindViewById<LinearLayout>(Resource.Id.SettingsRowSeparator);
            _checkableLayout = FindViewById<CheckableRelativeLayout>(Resource.Id.CheckableRelativeLayout);
            _lockView = FindViewById<ImageView>(Resource.Id.SettingRowLockImageView);

            this.SetOnTouchListener(new RippleOnTouchListener());
        }

        /// <summary>
        /// Logs the row header and raises ToggleClick with no arguments, so subscribers must read
        /// Checked to learn the new state.
        /// </summary>
        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            Console.WriteLine("********** OnCheckedChange {0}", Header);
            ToggleClick();
        }
    }
}

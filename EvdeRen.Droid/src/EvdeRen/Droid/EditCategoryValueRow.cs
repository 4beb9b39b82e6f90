/*
 * A custom row view that inflates its own layout into itself and shows a header, a value and an
 * optional lock icon. Callers read and write the header and value text through properties and
 * toggle the lock icon. Every constructor runs the same setup, so the child views exist however
 * the row is created.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    public class EditCategoryValueRow : RelativeLayout
    {
        private TextView _headerTextView;
        private TextView _valueTextView;
        private ImageView _iconView;
        private LinearLayout _separator;
        private ImageView _lockView;

        /// <summary>
        /// The Xamarin runtime uses this constructor when it wraps an existing Java object; it
        /// still calls Initialize so the child view fields get filled.
        /// </summary>
        public EditCategoryValueRow(IntPtr dnu, Android.Runtime.JniHandleOwnership jho)
            : base(dnu, jho)
        {
            Initialize();
        }

        public EditCategoryValueRow(Context context) : base(context)
        {
            Initialize();
        }

        public EditCategoryValueRow(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EditCategoryValueRow(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public string Header
        {
            get
            {
                return _headerTextView.Text;
            }
            set
            {
                _headerTextView.Text = value;
            }
        }

        public string Value
        {
            get
            {
                return _valueTextView.Text;
            }
            set
            {
                _valueTextView.Text = value;
            }
        }

        /// <summary>
        /// Gone hides the icon and also frees its space, so the other children can use that room.
        /// </summary>
        public void UpdateLockIconVisibility(bool visible)
        {
            _lockView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Inflating with this as the root attaches the layout's children to the row, and
        /// FindViewById can only find them after that. Every constructor calls this, so the fields
        /// are set before any property is used.
        /// </summary>
        private void Initialize()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.edit_category_value_row, this);
            _headerTextView = FindViewById<TextView>(Resource.Id.category_value_textview_header);
            _valueTextView = FindViewById<TextView>(Resource.Id.category_value_textview_value);
            _lockView = FindViewById<ImageView>(Resource.Id.category_value_icon_lock);
            _headerTextView.Typeface = _valueTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");
            // The ripple listener gives the row touch feedback when it is pressed.
            SetOnTouchListener(new RippleOnTouchListener());
        }
    }
}

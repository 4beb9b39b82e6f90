/*
 * Custom toolbar for the SMS screen. Every constructor inflates the same layout into the view,
 * sets the localized title and wires the back button to the BackBtnClick event.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using Data;

    public class MainScreenSmsToolBarView : RelativeLayout
    {
        private Context _context;

        public MainScreenSmsToolBarView(Context context) : base(context)
        {
            Initialize(context);
        }

        public MainScreenSmsToolBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public MainScreenSmsToolBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// Events start with empty handlers, so raising them needs no null check.
        /// </summary>
        public event Action DoneBtnClick = () => { };

        public event Action BackBtnClick = () => { };

        private void Initialize(Context context)
        {
            _context = context;

            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this view as root attaches the layout's children directly to the
            // toolbar, which the FindViewById calls below depend on.
            inflater.Inflate(Resource.Layout.MainScreenSmsToolBarLayout, this);

            FindViewById<TextView>(Resource.Id.toolbarSmsTitleView).Text = Text.Current.SmsToolBarTitle;
            var btnBack = FindViewById<ImageButton>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) => { BackBtnClick(); };
        }
    }
}

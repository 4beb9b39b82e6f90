/*
 * A row tile that shows one SMS as a coin, with its category name and a delete button. SetMetaInfo
 * must run first: it stores the SMS uid that delete uses and hands the metadata to the coin view.
 * A press held for 500 ms shows the SMS text in a toast; any other touch action cancels that
 * timer. Delete and coin touches are passed to their own views, and deletion is reported to the
 * enclosing SmsItemsContainer.
 */
using System;
using System.Timers;
using EvdeRen.Data;
using Logic;
using EvdeRen.Data.Sms;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Sms;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Gravity = Android.Views.GravityFlags;
using Java.Lang;
using Exception = System.Exception;
using Debug = System.Diagnostics.Debug;
using Object = Java.Lang.Object;
using Handler = Android.OS.Handler;

namespace EvdeRen.Droid
{
    public class SmsCoinItemView : BaseItemView
    {
        TextView _sourceName;
        SmsCoinView _coinView;
        ImageButton _buttonDelete;
        string _smsId;
        /// <summary>
        /// One-shot 500 ms long-press timer; Initialize sets AutoReset to false.
        /// </summary>
        Timer _longClickTimer = new Timer(500);
        
        public Action<string> OnSmsDelete = (_) => { };
        public SmsCoinItemView (IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base (dnu, jho)
        {
        }

        public SmsCoinItemView (Context context) : base (context)
        {
            Initialize ();
        }

        public SmsCoinItemView (Context context, IAttributeSet attr) : base (context, attr)
        {
            Initialize ();
        }

        void Initialize ()
        {
            LayoutParameters = new LinearLayout.LayoutParams (MultipleScreens.ItemWidth, ViewGroup.LayoutParams.MatchParent);
            var inflater = (LayoutInflater)Context.GetSystemService (Context.LayoutInflaterService);
            inflater.Inflate (Resource.Layout.SmsCoin, this);

            _sourceName = FindViewById<TextView>(Resource.Id.textSourceName);
            _coinView = FindViewById<SmsCoinView>(Resource.Id.coinView);

            _buttonDelete = FindViewById<ImageButton>(Resource.Id.buttonDelete);
            _buttonDelete.Click += OnButtonDeleteClick;

            // The Handler is bound to the thread running Initialize. System.Timers fires Elapsed
            // on a thread-pool thread, so the long-click work is posted back before it touches
            // views.
            var h = new Handler();

            _longClickTimer.AutoReset = false;
            _longClickTimer.Elapsed += (sender, e) => {h.Post(OnLongClick);};
        }

        public void SetMetaInfo (SmsMetaInfo smsMetaInfo)
        {
            _smsId = smsMetaInfo.Uid;
            var category = IoCContainer.Container.Resolve<ICategoryUiController> ().Get (smsMetaInfo.CategoryUid);
            // Shows an empty name when the category uid matches no category.
            _sourceName.Text = category != null ? category.Name : string.Empty;
            _coinView.SetMetaInfo (smsMetaInfo);
        }

        public void StopLongClickTimer()
        {
            _longClickTimer.Stop();
        }

        public override void TakeCoinOut(bool isCoinOut, int ms = 100)
        {

            _coinView.TouchBehavior.TakeCoinOut(isCoinOut, ms);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            Console.WriteLine(" SmsCoinItemView :: OnTouchEvent ");

            // A Down starts the timer, and Move, Up or Cancel stops it, so the toast appears only
            // if no further event arrives within 500 ms.
            if (e.Action == MotionEventActions.Down)
            {
                _longClickTimer.Start();
            }
            else
            {
                _longClickTimer.Stop();
            }


            // Delete button first, then the coin, are given the event; the first that consumes it
            // ends handling with true.
            if (TouchHelper.OnTouchIfInside (e, _buttonDelete))
            {
                return true;
            }

            if (TouchHelper.OnTouchIfInside (e, _coinView))
            {
                return true;
            } 

            // The base handler runs for events neither child consumed, but this method still
            // reports false.
            base.OnTouchEvent (e);

            return false;
        }

        public SmsMetaInfo GetSmsMetaInfo ()
        {
            return _coinView.GetSmsMetaInfo ();
        }

        void OnButtonDeleteClick (object sender, EventArgs e)
        {
            if (ClickHelper.PreventFastDoubleClick(sender, 500))
            {
                return;
            }

            (FindParentItemsContainer () as SmsItemsContainer).OnSmsDelete (_smsId);
        }

        void OnLongClick()
        {
            var smsText = _coinView.GetSmsMetaInfo().Message;
            var toast = Toast.MakeText(Context, smsText, ToastLength.Long);
            // The toast is placed just below the coin's vertical center, 4 px lower, and
            // horizontally centered.
            var y = _coinView.Location().Y + _coinView.MeasuredHeight / 2 + 4;
            toast.SetGravity(GravityFlags.CenterHorizontal | GravityFlags.Top, 0, (int)y);
            toast.Show();
            // Cancelled after 2.5 s, shorter than a long toast's normal duration.
            new Handler().PostDelayed(() => { toast.Cancel(); }, 2500);
        }
    }
}

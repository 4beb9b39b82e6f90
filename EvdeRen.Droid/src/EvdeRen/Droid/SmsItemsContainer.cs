/*
 * Single-line paged strip of recognized SMS messages, with one coin view per message, cached by
 * SMS uid. Update reloads the recognized messages, drops cached views for messages that no longer
 * exist and lays the rest out page by page. Deleting a message declines it in the SMS service,
 * rebuilds the strip and raises SmsIconClosed. While the main screen's category drag is active,
 * touches go to the drag overlay instead.
 */
namespace EvdeRen.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.Util;
    using Android.Views;
    using Data.Sms;
    using Logic;
    using Logic.Sms;

    public class SmsItemsContainer : BaseItemsContainer
    {
        /// <summary>
        /// One line per page, so each page holds up to ItemsPerLine messages.
        /// </summary>
        private const int linesCount = 1;

        public SmsItemsContainer(IntPtr dnu, Android.Runtime.JniHandleOwnership jho)
            : base(dnu, jho)
        {
        }

        public SmsItemsContainer(Context context) : base(context)
        {
            Initialize();
        }

        public SmsItemsContainer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public SmsItemsContainer(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public event Action SmsIconClosed = () => { };

        public int Count
        {
            // Valid only after Update has loaded the list.
            get { return _smsMessages.Count; }
        }

        private AutoDictionary<string, SmsCoinItemView> _smsCoinItemViews;
        private List<SmsMetaInfo> _smsMessages;

        private void Initialize()
        {
            SetBackgroundColor(Resources.GetColor(Resource.Color.WhiteBasic));

            _smsCoinItemViews = new AutoDictionary<string, SmsCoinItemView>(
                (metaInfoId) =>
                {
                    var smsCoinItemView = new SmsCoinItemView(Context);

                    smsCoinItemView.SetMetaInfo(IoCContainer.Container.Resolve<ISmsService>().GetByUid(metaInfoId));
                    // Each view subscribes once, at creation.
                    smsCoinItemView.OnSmsDelete += OnSmsDelete;

                    return smsCoinItemView;
                }
            );
        }

        public void Update()
        {
            _smsMessages = IoCContainer.Container.Resolve<ISmsService>().GetRecognizedSms();

            _smsCoinItemViews.ClearWhere(smsId => !IoCContainer.Container.Resolve<ISmsService>().Exists(smsId));

            ClearLayout();

            int smsCounter = 0;

            int pagesCounter = 0;
            int linesCounter = 0;

            int smsCount = _smsMessages.Count;

            // For example, 7 messages with 3 per line make pages of 3, 3 and 1.
            for (; smsCounter < smsCount; pagesCounter++)
            {
                var page = Pages.GetAt(pagesCounter);

                for (var i = 0; i < linesCount; i++, linesCounter++)
                {
                    var line = Lines.GetAt(linesCounter);
                    page.AddView(line);

                    for (var j = 0; j < ItemsPerLine; j++)
                    {
                        if (smsCounter < smsCount)
                        {
                            SmsCoinItemView view = _smsCoinItemViews.GetAt(_smsMessages[smsCounter].Uid);

                            line.AddView(view);
                            // Refreshes the cached view with the latest record.
                            view.SetMetaInfo(_smsMessages[smsCounter]);
                        }

                        smsCounter++;
                    }
                }

                PagesHolder.AddView(page);
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // During a drag, the overlay takes every event and the items are skipped.
            if (MainScreenActivity.Current.CategoriesDragOverlay.IsDragActivated)
            {
                MainScreenActivity.Current.CategoriesDragOverlay.OnTouchEvent(e);

                return true;
            }

            // Stops pending long-press timers on every view before hit-testing. ToArray iterates
            // over a snapshot of the views.
            foreach (var singleSmsView in _smsCoinItemViews.Values.ToArray())
            {
                singleSmsView.StopLongClickTimer();
            }

            var viewsTouched = false;

            foreach (var singleSmsView in _smsCoinItemViews.Values)
            {
                if (TouchHelper.OnTouchIfInside(e, singleSmsView))
                {
                    viewsTouched = true;
                }
            }

            if (viewsTouched)
            {
                return true;
            }

            return base.OnTouchEvent(e);
        }

        public void OnSmsDelete(string id)
        {
            // Declines the SMS in the service. The strip is then rebuilt from the service's list.
            IoCContainer.Container.Resolve<ISmsService>().Decline(id);
            _smsCoinItemViews.ClearWhere(smsId => IoCContainer.Container.Resolve<ISmsService>().Exists(smsId));

            Update();

            // Raised after the rebuild, so listeners read the new Count.
            SmsIconClosed();
        }
    }
}

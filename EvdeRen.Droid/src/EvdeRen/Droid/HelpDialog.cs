/*
 * A dialog fragment that shows an optional title, a content text, an image and up to two buttons.
 * NewInstance records an analytics event and puts all values into the Arguments bundle. OnCreate
 * reads them back into fields, and OnCreateDialog builds an alert dialog around an inflated layout
 * from those fields. A dismissal, by button, back key or tapping outside, runs the OnDismissEvent
 * callback.
 */
using System;
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using Context = Android.Content.Context;

namespace EvdeRen.Droid
{
    public class HelpDialog : Android.Support.V4.App.DialogFragment
    {
        private string _titleText;
        private string _contentText;
        private string _positiveBtnText;
        private string _negativeBtnText;
        private int _drawableId;

        /// <summary>
        /// The callback starts as a no-op, so OnDismiss can call it without a null check. It is a
        /// plain field and is not saved in the bundle, so a recreated dialog starts with the no-op
        /// again.
        /// </summary>
        public Action OnDismissEvent = () => { };

        public HelpDialog()
        {
        }

        /// <summary>
        /// Every call logs the ClickInfoButton event, even if the dialog is never shown.
        /// negativeBtn defaults to "", which hides the second button.
        /// </summary>
        public static HelpDialog NewInstance(string content, string title, int drawableId, string positiveBtn, string negativeBtn = "")
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.ClickInfoButton);
            var helpDialog = new HelpDialog();
            var bundle = new Bundle();
            bundle.PutString(Constants.DialogContent, content);
            bundle.PutString(Constants.DialogTitle, title);
            bundle.PutString(Constants.DialogPositiveBtn, positiveBtn);
            bundle.PutString(Constants.DialogNegativeBtn, negativeBtn);
            bundle.PutInt(Constants.DialogDrawable, drawableId);
            // Values go through Arguments instead of fields because the fragment framework keeps
            // that bundle when it recreates the fragment, and OnCreate reads it back.
            helpDialog.Arguments = bundle;
            return helpDialog;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _titleText = Arguments.GetString(Constants.DialogTitle);
            _contentText = Arguments.GetString(Constants.DialogContent);
            _positiveBtnText = Arguments.GetString(Constants.DialogPositiveBtn);
            _negativeBtnText = Arguments.GetString(Constants.DialogNegativeBtn);
            _drawableId = Arguments.GetInt(Constants.DialogDrawable);
        }

        /// <summary>
        /// DialogFragment creates the dialog before it asks for the view, so Dialog is set when
        /// this runs. The tap-outside setting sends a cancel through OnDismiss like any other
        /// dismissal.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Dialog.SetCanceledOnTouchOutside(true);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialogContent = Activity.LayoutInflater.Inflate(Resource.Layout.help_dialog, null);
            var titleTextView = dialogContent.FindViewById<TextView>(Resource.Id.txt_dialog_title);
            titleTextView.Text = _titleText;
            // An empty or null title hides the title view entirely.
            titleTextView.Visibility = string.IsNullOrEmpty(_titleText) ? ViewStates.Gone : ViewStates.Visible;
            var contentTextView = dialogContent.FindViewById<TextView>(Resource.Id.txt_dialog_content);
            contentTextView.Text = _contentText;
            titleTextView.Typeface = contentTextView.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Regular.ttf");
            var imageView = dialogContent.FindViewById<ImageView>(Resource.Id.dialog_image);
            imageView.SetImageResource(_drawableId);
            var positiveBtn = dialogContent.FindViewById<Button>(Resource.Id.dialog_yes);
            var negativeBtn = dialogContent.FindViewById<Button>(Resource.Id.dialog_skip);
            // The layout has three buttons, but this dialog never uses the neutral one, so it is
            // always hidden.
            var neutralBtn = dialogContent.FindViewById<Button>(Resource.Id.dialog_no);
            neutralBtn.Visibility = ViewStates.Gone;
            negativeBtn.Text = _negativeBtnText;
            negativeBtn.Visibility = string.IsNullOrEmpty(_negativeBtnText) ? ViewStates.Gone : ViewStates.Visible;

            positiveBtn.Text = _positiveBtnText;
            positiveBtn.Visibility = string.IsNullOrEmpty(_positiveBtnText) ? ViewStates.Gone : ViewStates.Visible;

            // Only the positive button gets a click handler; Dismiss then leads to OnDismiss and
            // the callback.
            positiveBtn.Click += (sender, e) =>
                {
                    Dismiss();
                };

            var builder = new AlertDialog.Builder(Activity)
                .SetView(dialogContent);
            return builder.Create();
        }

        /// <summary>
        /// The base call runs first, and only then is the caller's callback invoked.
        /// </summary>
        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            OnDismissEvent();
        }
    }
}

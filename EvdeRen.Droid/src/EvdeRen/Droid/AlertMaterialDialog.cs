/*
 * Shows a dialog with an optional title, a content text and up to three action buttons, stacked
 * vertically or laid out in a row. NewInstance puts every option into the fragment's Arguments
 * bundle, and OnCreate reads them back into fields, so a recreated fragment gets the same values.
 * OnCreateDialog builds the view from those fields. Each button dismisses the dialog and then
 * reports which button was pressed through Callback. Any cancel is reported as TouchOutside.
 */
using System;
using Android.Support.V4.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.App;
using AndroidNSButton = Android.Widget.Button;

namespace EvdeRen.Droid
{
	public class AlertMaterialDialog : Android.Support.V4.App.DialogFragment
	{
		string _titleText;
		string _contentText;

		string _positiveBtnText;
		string _negativeBtnText;
		string _neutralBtnText;

		bool _vertical;
		bool _cancelOnTouchOutside;

		/// <summary>
		/// It starts with an empty delegate, so Invoke works even when no one has subscribed.
		/// </summary>
		public event Action<ActionButtonEnum> Callback = delegate { };

		public AlertMaterialDialog ()
		{
		}
			
		/// <summary>
		/// An empty string for the title or a button hides that control in OnCreateDialog.
		/// cancelOnTouchOutside controls whether tapping outside cancels the dialog.
		/// </summary>
		public static AlertMaterialDialog NewInstance(string content, string title = "", string positiveBtn = "", string negativeBtn = "",  string neutralBtn = "", bool vertical = false, bool cancelOnTouchOutside = true)
		{
			var fragment = new AlertMaterialDialog();
			var bundle = new Bundle();
			bundle.PutString("dialog_content", content);
			bundle.PutString("dialog_title", title);
			bundle.PutString("dialog_positive_btn", positiveBtn);
			bundle.PutString("dialog_negative_btn", negativeBtn);
			bundle.PutString("dialog_neutral_btn", neutralBtn);

			bundle.PutBoolean("dialog_action_buttons_orientation_key", vertical);
			bundle.PutBoolean("dialog_on_touch_outside", cancelOnTouchOutside);
			fragment.Arguments = bundle;
			return fragment;
		}

		#region implemented abstract members of Fragment

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The values are read from Arguments rather than passed to a constructor, because
			// Android recreates fragments with the no-argument constructor and restores only the
			// bundle.
			_titleText = Arguments.GetString ("dialog_title");
			_contentText = Arguments.GetString ("dialog_content");
			_positiveBtnText = Arguments.GetString ("dialog_positive_btn");
			_negativeBtnText = Arguments.GetString ("dialog_negative_btn");
			_neutralBtnText = Arguments.GetString ("dialog_neutral_btn");

			_vertical = Arguments.GetBoolean ("dialog_action_buttons_orientation_key");
			_cancelOnTouchOutside = Arguments.GetBoolean ("dialog_on_touch_outside");
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// In a DialogFragment, OnCreateDialog runs before OnCreateView, so Dialog already
			// exists here.
			Dialog.SetCanceledOnTouchOutside (_cancelOnTouchOutside);

			return base.OnCreateView (inflater, container, savedInstanceState);
		}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			View view = null;
			if (_vertical) {
				view =  Activity.LayoutInflater.Inflate (Resource.Layout.dialog_alert_vertical, null);
			} else {
				view =  Activity.LayoutInflater.Inflate (Resource.Layout.dialog_alert_horizontal, null);
			}

			var title = view.FindViewById<TextView> (Resource.Id.dialogTitle);
			title.Text = _titleText;
			title.Visibility = string.IsNullOrEmpty (_titleText) ? ViewStates.Gone : ViewStates.Visible;

			var content = view.FindViewById<TextView> (Resource.Id.dialogContent);
			content.Text = _contentText;

			title.Typeface = content.Typeface = TypeFaces.GetTypeFace (Context, "Roboto-Regular.ttf");

			var neutralBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnNeutralAction);
			var negativeBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnNegativeAction);
			var positiveBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnPositiveAction);
			neutralBtn.Text = _neutralBtnText.ToUpper();
			negativeBtn.Text =_negativeBtnText.ToUpper();
			positiveBtn.Text = _positiveBtnText.ToUpper ();

			// A button with empty text is hidden, so NewInstance(content) alone shows a dialog
			// with no buttons.
			neutralBtn.Visibility = string.IsNullOrEmpty(_neutralBtnText) ? ViewStates.Gone : ViewStates.Visible;
			negativeBtn.Visibility = string.IsNullOrEmpty(_negativeBtnText) ? ViewStates.Gone : ViewStates.Visible;
			positiveBtn.Visibility = string.IsNullOrEmpty(_positiveBtnText) ? ViewStates.Gone : ViewStates.Visible;

			neutralBtn.Click += (object sender, EventArgs e) => {
				// The dialog is dismissed before the callback, so a handler that opens another
				// dialog does not overlap this one.
				Dismiss();
				Callback.Invoke(ActionButtonEnum.Neutral);
			};

			negativeBtn.Click += (object sender, EventArgs e) => {
				Dismiss();
				Callback.Invoke(ActionButtonEnum.Negative);
			};

			positiveBtn.Click += (object sender, EventArgs e) => {
				Dismiss();
				Callback.Invoke(ActionButtonEnum.Positive);
			};

			var builder = new AlertDialog.Builder(Activity)
				.SetView(view);

			return builder.Create();
		}

		public override void OnCancel (IDialogInterface dialog)
		{
			base.OnCancel (dialog);
			dialog.Dismiss ();
			// Back presses and outside touches both arrive here, and both are reported as
			// TouchOutside.
			Callback.Invoke (ActionButtonEnum.TouchOutside);
		}

		#endregion
	}
}

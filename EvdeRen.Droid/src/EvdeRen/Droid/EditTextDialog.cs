/*
 * A dialog fragment that asks for one piece of text and reports the outcome through two events.
 * NewInstance packs the title, hint, button label, initial text, line mode and input type into the
 * arguments bundle, OnCreate copies them into fields, and OnCreateDialog builds the view from
 * them. Save raises TextSaved with the edited text, while the cancel button or a cancel raises
 * TextDismissed.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
    public class EditTextDialog : Android.Support.V4.App.DialogFragment
    {
		private string _titleText;
		private string _hintText;
		private string _positiveBtnText;
		private string _contentText;
        private bool _multiline;
        private InputTypes _inputType;

		public EditTextDialog ()
		{
		}

		/// <summary>
		/// The settings go into Arguments rather than fields so they survive the fragment being
		/// recreated. OnCreate reads them back under the same keys.
		/// </summary>
		public static EditTextDialog NewInstance (string title, string positiveBtnText, bool multiline = true, string hint = "", string text = "", InputTypes inputType = InputTypes.ClassText)
		{
			var dialog = new EditTextDialog (); 

			var bundle = new Bundle ();
			bundle.PutString ("dialog_title", title);
			bundle.PutString ("dialog_hint", hint);
			bundle.PutString ("dialog_positive_btn", positiveBtnText);
			bundle.PutString ("dialog_content", text);
            bundle.PutBoolean ("edit_dialog_multiline_tag", multiline);
            bundle.PutInt ("edit_dialog_input_type", (int)inputType);

            dialog.Arguments = bundle;

			return dialog;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			_titleText = Arguments.GetString ("dialog_title");
			_hintText = Arguments.GetString ("dialog_hint");
			_positiveBtnText = Arguments.GetString ("dialog_positive_btn");
			_contentText = Arguments.GetString ("dialog_content");
			_multiline = Arguments.GetBoolean ("edit_dialog_multiline_tag");
            _inputType = (InputTypes)Arguments.GetInt ("edit_dialog_input_type");
		}

		/// <summary>
		/// Updates the bundle as well as the field, so a recreated instance starts with the new
		/// text. The field only reaches the EditText on the next OnCreateDialog.
		/// </summary>
		public void SetContent (string content)
		{
			Arguments.PutString ("dialog_content", content);
			_contentText = content;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{ 
			// Tapping outside cancels, which routes to OnCancel. The keyboard is kept visible
			// while the dialog is up.
			Dialog.SetCanceledOnTouchOutside (true);
			Dialog.Window.SetSoftInputMode (SoftInput.StateAlwaysVisible); 
  				
			return base.OnCreateView (inflater, container, savedInstanceState); 
		}

        public override Android.App.Dialog OnCreateDialog (Bundle savedInstanceState)
        {
			Android.Views.View view;

            // Multiline and single-line modes use different layouts. Both must provide the title,
            // editText, btn_cancel and btn_save ids looked up below.
            if (_multiline) {
                view = (Android.Views.View)Activity.LayoutInflater.Inflate (Resource.Layout.EditTextDialog, null);
            } else {
                view = (Android.Views.View)Activity.LayoutInflater.Inflate (Resource.Layout.BudgetCategoryDialogLayout, null); 
            }

			TextView titleTxt = view.FindViewById<TextView> (Resource.Id.title);
			titleTxt.Text = _titleText;

			EditText editText = view.FindViewById<EditText> (Resource.Id.editText);
			editText.Hint = _hintText;
			editText.Text = string.IsNullOrEmpty (_contentText) ? string.Empty : _contentText;
            // Puts the cursor after any existing text: content "abc" gives position 3, and empty
            // or null content gives 0.
            editText.SetSelection (string.IsNullOrEmpty (_contentText) ? 0 : _contentText.Length);

			if (_multiline) {
				// The multiline flag is OR-ed onto the caller's input type, so ClassText becomes
				// multi-line text.
				editText.SetRawInputType (InputTypes.TextFlagMultiLine | _inputType);
			} else {
                editText.SetRawInputType (_inputType);
			}

			Button cancelBtn = view.FindViewById<Button> (Resource.Id.btn_cancel);
			Button saveBtn = view.FindViewById<Button> (Resource.Id.btn_save);

			cancelBtn.Text = Text.Current.CancelButton;
			saveBtn.Text = _positiveBtnText;

			// Dismiss does not go through OnCancel, so each button raises exactly one event.
			cancelBtn.Click += (sender, e) =>
			{
				this.Dismiss ();
				TextDismissed.Invoke ();
			};

			saveBtn.Click += (sender, e) =>
			{
				this.Dismiss ();
				TextSaved.Invoke (editText.Text);
			};

			AlertDialog.Builder builder = new AlertDialog.Builder (Activity).SetView (view); 
			return builder.Create ();
        }

		public override void OnCancel (IDialogInterface dialog)
		{
			base.OnCancel (dialog);

			TextDismissed.Invoke ();
		}

		/// <summary>
		/// Both events start with an empty delegate, so Invoke does not throw when nobody has
		/// subscribed.
		/// </summary>
		public event Action<string> TextSaved = delegate {};
		public event Action TextDismissed = delegate {};
    }
}

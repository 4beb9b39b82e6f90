/*
 * Shows a list dialog with one choice, backed by a currency adapter or by a plain string-item
 * adapter, plus up to three optional buttons. As in the alert dialog, every option travels through
 * the Arguments bundle from NewInstance to OnCreate. The chosen position is reported through
 * Callback together with the fragment's Tag. Without a positive button a row tap confirms at once;
 * with one, the selection waits for that button.
 */
using System;
using Android.App;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using AndroidNSButton = Android.Widget.Button;

namespace EvdeRen.Droid
{
	public class OptionListDialog: Android.Support.V4.App.DialogFragment
	{
		string _titleText;
		string _positiveBtnText;
		string _negativeBtnText;
		string _neutralBtnText;
		string[] _items;
		int _checkedPosition;
		DialogTypeEnum _dialogType;

		ListViewWithMaxHeight _contentListView;
		TextView _titleTextView;

		/// <summary>
		/// It receives the fragment's Tag and the selected position, so one listener can serve
		/// several dialogs.
		/// </summary>
		public event Action<string, int> Callback = delegate { };

		public OptionListDialog()
		{
		}

		public static OptionListDialog NewInstance(string title, string[] items, int checkedPosition,
			DialogTypeEnum dialogType = DialogTypeEnum.SingleChoice, string positiveBtn = "", string negativeBtn = "",  string neutralBtn = "")
		{
			var fragment = new OptionListDialog();
			var bundle = new Bundle();
			bundle.PutString("dialog_title", title);
			bundle.PutString("dialog_positive_btn", positiveBtn);
			bundle.PutString("dialog_negative_btn", negativeBtn);
			bundle.PutString("dialog_neutral_btn", neutralBtn);

			bundle.PutStringArray("dialog_items", items);
			bundle.PutInt("dialog_checked_array", checkedPosition);
			bundle.PutInt("dialog_type", (int)dialogType);
			fragment.Arguments = bundle;
			return fragment;
		}

		#region implemented abstract members of DialogFragment

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_titleText = Arguments.GetString("dialog_title");
			_positiveBtnText = Arguments.GetString("dialog_positive_btn");
			_negativeBtnText = Arguments.GetString("dialog_negative_btn");
			_neutralBtnText = Arguments.GetString("dialog_neutral_btn");

			_items = Arguments.GetStringArray("dialog_items");
			_checkedPosition = Arguments.GetInt("dialog_checked_array");
			_dialogType = (DialogTypeEnum) Arguments.GetInt("dialog_type");
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Dialog.SetCanceledOnTouchOutside(true);
			return base.OnCreateView(inflater, container, savedInstanceState);
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var view = Activity.LayoutInflater.Inflate (Resource.Layout.dialog_list, null);
			_titleTextView = view.FindViewById<TextView> (Resource.Id.dialogTitle);
			_titleTextView.Text = _titleText;

			BaseAdapter adapter;
			// In Currency mode _items is not passed on: the currency adapter builds its own rows
			// and gets only the checked position.
			if(_dialogType == DialogTypeEnum.Currency)
			{
				adapter = new DialogListCurrencyAdapter (Activity, _checkedPosition);
			}
			else
			{
				adapter = new DialogListSingleChoiceAdapter (Activity, _items, _checkedPosition);
			}

			_contentListView = view.FindViewById<ListViewWithMaxHeight> (Resource.Id.dialogContent);
			_contentListView.Adapter = adapter;
			// The list height is capped at the dialog_list_height dimension, so long lists scroll
			// inside the dialog instead of stretching it.
			_contentListView.MaxHeight = (int) Resources.GetDimension(Resource.Dimension.dialog_list_height);
			_contentListView.ItemClick += OnListItemClick;

				// Buttons 
			var neutralBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnNeutralAction);
			var negativeBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnNegativeAction);
			var positiveBtn = view.FindViewById<AndroidNSButton>(Resource.Id.btnPositiveAction);
			neutralBtn.Text = _neutralBtnText.ToUpper();
			negativeBtn.Text =_negativeBtnText.ToUpper();
			positiveBtn.Text = _positiveBtnText.ToUpper();

			neutralBtn.Visibility = string.IsNullOrEmpty(_neutralBtnText) ? ViewStates.Gone : ViewStates.Visible;
			negativeBtn.Visibility = string.IsNullOrEmpty(_negativeBtnText) ? ViewStates.Gone : ViewStates.Visible;
			positiveBtn.Visibility = string.IsNullOrEmpty(_positiveBtnText) ? ViewStates.Gone : ViewStates.Visible;

			neutralBtn.Click += OnNeutralButtonClick;
			negativeBtn.Click += OnNegativeButtonClick;
			positiveBtn.Click += OnPositiveButtonClick;

			// When all three button texts are empty, the button bar and its divider are removed
			// and the list gets a bottom margin instead.
			var hideButtonsLayout = string.IsNullOrEmpty(_neutralBtnText) &&
				string.IsNullOrEmpty(_negativeBtnText) &&
				string.IsNullOrEmpty(_positiveBtnText);

			var buttonsLayout = view.FindViewById<LinearLayout>(Resource.Id.dialogActionButtonsLayout);
			var divider = view.FindViewById<View>(Resource.Id.divider);

			buttonsLayout.Visibility = hideButtonsLayout ? ViewStates.Gone : ViewStates.Visible;
			divider.Visibility = hideButtonsLayout ? ViewStates.Gone : ViewStates.Visible;

			if (hideButtonsLayout) 
			{
				// The current layout parameters are copied so that the existing width and height
				// are kept while the bottom margin is added.
				var layout = new LinearLayout.LayoutParams (_contentListView.LayoutParameters);
				layout.SetMargins (0, 0, 0, (int) Resources.GetDimension (Resource.Dimension.margin_15dp));
				_contentListView.LayoutParameters = layout;
			}

			var builder = new AlertDialog.Builder(Activity)
				.SetView(view);

			return builder.Create();
		}

		#endregion

		void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Both adapter types implement ICheckableAdapter, so the new position is stored the
			// same way for either one.
			var adapter = (sender as ListViewWithMaxHeight).Adapter as ICheckableAdapter;
			_checkedPosition = e.Position;
			adapter.SetCheckedPosition(_checkedPosition);

			// Redrawing the rows moves the check mark to the tapped row.
			if (_dialogType == DialogTypeEnum.SingleChoice)
			{
				(adapter as DialogListSingleChoiceAdapter).NotifyDataSetChanged ();
			} 
			else
			{
				(adapter as DialogListCurrencyAdapter).NotifyDataSetChanged ();
			}

			// Without a positive button, a tap commits the choice at once. Otherwise it only marks
			// the row until the positive button is pressed.
			if (string.IsNullOrEmpty (_positiveBtnText)) {
				Dismiss ();
				Callback.Invoke (Tag, _checkedPosition);
			} 
		}

		/// <summary>
		/// The neutral and negative buttons close the dialog without calling Callback, so the
		/// caller keeps its previous selection.
		/// </summary>
		void OnNeutralButtonClick(object sender, EventArgs e)
		{
			Dismiss ();
		}

		void OnNegativeButtonClick(object sender, EventArgs e)
		{
			Dismiss ();
		}

		void OnPositiveButtonClick(object sender, EventArgs e)
		{
			Dismiss ();
			Callback.Invoke (Tag, _checkedPosition);
		}

		/// <summary>
		/// This scrolls the list so that the stored checked position comes into view.
		/// </summary>
		void ScrollToCheckedItem()
		{
			_contentListView.SmoothScrollToPosition (_checkedPosition);
		}
	}
}

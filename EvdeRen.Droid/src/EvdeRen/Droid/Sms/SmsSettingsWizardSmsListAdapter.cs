/*
 * Provides the card number step's text selection handling and its message list.
 * CardNumberActionModeCallback replaces the text selection menu with Done and Help items and
 * raises events for them. SmsSettingsWizardSmsListAdapter shows each message's body and date, and
 * attaches one callback per newly inflated row. On Done it cuts the selected text out of that
 * row's message and checks it with CardNumberValidator. A valid number goes straight to its
 * DoneBtnClicked event. Otherwise the user is asked to confirm before the event is raised.
 * SmsItemViewHolder caches a row's two text views in the row's Tag.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using Java.Lang;
using Java.Net;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Text;
using Android.Util;
using Android.Webkit;
using EvdeRen.Droid;
using EvdeRen.Droid.Sms;
using Evderen.Services.CommonLogic.Enums;
using Object = Java.Lang.Object;

namespace EvdeRen.Droid.Sms
{
    public class CardNumberActionModeCallback : Object, ActionMode.ICallback
    {
        private readonly Context _context;

        /// <summary>
        /// The events start with empty handlers, so raising them with no subscriber does not throw.
        /// </summary>
        public event Action DoneBtnClicked = () => { };
        public event Action HelpBtnClicked = () => { };

        public CardNumberActionModeCallback(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Returns true for every item, which marks the click as handled; the action mode is left
        /// open here.
        /// </summary>
        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_done:
                    DoneBtnClicked();
                    break;
                case Resource.Id.action_help:
                    HelpBtnClicked();
                    break;
            }
            return true;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            // The default selection items are cleared first, so only the Done and Help entries
            // from the menu resource remain.
            menu.Clear();
            mode.MenuInflater.Inflate(Resource.Menu.actionmode_done, menu);
            mode.Title = string.Empty;
            menu.FindItem(Resource.Id.action_done).SetTitle(Text.Current.DoneButton);
            menu.FindItem(Resource.Id.action_help).SetTitle(Text.Current.Help);
            return true;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            Console.WriteLine("************* CardNumberActionModeCallback :: OnDestroyActionMode ");
        }

        /// <summary>
        /// Also removes Select all, Cut and Copy if the system adds them back when the mode is
        /// prepared. Returning true reports that the menu changed.
        /// </summary>
        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            menu.RemoveItem(Android.Resource.Id.SelectAll);
            menu.RemoveItem(Android.Resource.Id.Cut);
            menu.RemoveItem(Android.Resource.Id.Copy);
            return true;
        }
    }

    public class SmsSettingsWizardSmsListAdapter : BaseAdapter<SmsContainer>
    {
        private List<SmsContainer> _items;
        private readonly FragmentActivity _context;

        public event Action<string> DoneBtnClicked = (b) => { };

        public SmsSettingsWizardSmsListAdapter(FragmentActivity context, List<SmsContainer> items)
        {
            _context = context;
            _items = items;
        }

        public void SetItems(List<SmsContainer> items)
        {
            _items = items;
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            SmsItemViewHolder viewHolder;

            // The callback and its handlers are created only when a row is inflated. A recycled
            // row keeps them, and the Done handler reads viewHolder.Message when clicked, so it
            // acts on the message the row shows at that time.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SmsSettingsWizardMessagesFragmentListItem, parent, false);
                viewHolder = new SmsItemViewHolder(convertView);

                var actionModeCallback = new CardNumberActionModeCallback(_context);
                actionModeCallback.HelpBtnClicked += () =>
                {
                    DialogHelper.ShowOkAlertWithImage(
                              _context,
                              Text.Current.SmsWizardCardNumberHelp,
                              Resource.Drawable.sms_settings_screenshot,
                              string.Empty,
                              Text.Current.GotItAlert,
                              string.Empty,
                              null);
                };

                actionModeCallback.DoneBtnClicked += () =>
                {
                    OnDoneBtnClicked(viewHolder.Message);
                };
            
                viewHolder.Message.CustomSelectionActionModeCallback = actionModeCallback;

                convertView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (SmsItemViewHolder)convertView.Tag;
            }

            viewHolder.Message.Text = _items[position].Body;
            // The stored date is epoch milliseconds and is shown as a short date only.
            var date = DateTimeHelper.JavaDateMillisecondToDateTime(_items[position].Date);
            viewHolder.Date.Text = $"{date.ToShortDateString()}";

            return convertView;
        }

        public override int Count { get { return _items.Count; } }

        public override SmsContainer this[int index] { get { return _items[index]; } }

        /// <summary>
        /// Rows have no stable ids, so the position is used.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// SelectionStart may exceed SelectionEnd when text is selected backwards, and both can be
        /// -1 with no selection. Example: start 12 and end 8 give the range 8–12, four characters.
        /// Both -1 clamp to 0 and give an empty string.
        /// </summary>
        private void OnDoneBtnClicked(TextView msg)
        {
            var start = System.Math.Max(0, System.Math.Min(msg.SelectionStart, msg.SelectionEnd));
            var end = System.Math.Max(0, System.Math.Max(msg.SelectionStart, msg.SelectionEnd));
            var cardNumber = msg.Text.Substring(start, end - start);

            if (CardNumberValidator.IsValid(cardNumber))
            {
                DoneBtnClicked(cardNumber);
            } else
            {
                // The alert offers Save and Cancel. Only a Yes result accepts the number as typed,
                // even though it failed validation.
                DialogHelper.ShowAlert(_context,
                    string.Format(Text.Current.SmsWizardWrongCardNumber, cardNumber),
                    Text.Current.AlertTitle,
                    Text.Current.SaveButton,
                    Text.Current.CancelButton,
                    string.Empty, 
                    (action) =>
                    {
                        if (action == ActionButtonEnum.Yes)
                        {
                            DoneBtnClicked(cardNumber);
                        }
                    },
                    string.Empty, false, true);
            }
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in View.Tag and read back by GetView.
    /// </summary>
    public class SmsItemViewHolder : Object
    {
        public SmsItemViewHolder(View itemView)
        {
            Message = itemView.FindViewById<TextView>(Resource.Id.messageText);
            Date = itemView.FindViewById<TextView>(Resource.Id.dateText);
        }

        public TextView Message { get; set; }
        public TextView Date { get; set; }
    }
}

/*
 * Binds a list of SMS conversation groups to rows that show the sender address, the first message
 * body and the date of the last message. Rows are inflated only when no recycled view is passed
 * in, and every row gets the same regular font.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid.Sms;

namespace EvdeRen.Droid
{
    public class SmsInboxAdapter : BaseAdapter<SmsGroup>
    {
        private List<SmsGroup> _items;
        private Activity _context;

        public SmsInboxAdapter(Activity context, List<SmsGroup> items)
        {
            _items = items;
            _context = context;
        }

        public override long GetItemId (int position)
        {
            // The row position doubles as its id.
            return position;
        }

        public override int Count 
        {
            get { return _items.Count; }
        }
        public override SmsGroup this[int index]
        {
            get { return _items[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.smscontactlist, parent, false);
            }
            SmsGroup message = _items[position];

            TextView phone = view.FindViewById<TextView>(Resource.Id.contactName);
            TextView message_text = view.FindViewById<TextView>(Resource.Id.message);
            TextView date = view.FindViewById<TextView>(Resource.Id.date);

            phone.Typeface = message_text.Typeface = date.Typeface = TypeFaces.GetTypeFace(_context, "Roboto-Regular.ttf");

            phone.Text = message.Address;
            // Shows the group's first stored message; an empty SmsList throws here.
            message_text.Text = message.SmsList[0].Body;

            // LastSmsDate is read as milliseconds since the Unix epoch. This DateTime has
            // Unspecified kind, which ToLocalTime treats as UTC. For example, 86400000 ms gives 2
            // Jan 1970 00:00 UTC, shown as "2 Jan" in a UTC time zone, with the month abbreviation
            // taken from the current culture.
            var unixStart = new System.DateTime(1970, 1, 1);
            var unixTime = unixStart.AddMilliseconds(message.LastSmsDate);

            date.Text = unixTime.ToLocalTime().ToString("d MMM");

            return view;
        }
    }
}

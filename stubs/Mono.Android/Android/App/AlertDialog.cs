// Stand-in of Android (Mono.Android): an alert dialog: a title view, a message and a content view, stacked.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// One vertical layout holds the hidden message first; Create inserts a custom title above it
    /// and appends a custom view below. Unlike Android's alert dialog, this one has no buttons.
    /// </summary>
    public class AlertDialog : Dialog
    {
        private readonly LinearLayout content;
        private readonly TextView message;

        protected AlertDialog(Context context) : base(context)
        {
            content = new LinearLayout(context) { Orientation = Orientation.Vertical };
            message = new TextView(context) { Visibility = ViewStates.Gone };
            content.AddView(message);
            SetContentView(content);
        }

        internal void AddContent(View view, int index)
        {
            content.AddView(view, index);
        }

        public void SetMessage(string text)
        {
            message.Text = text;
            message.Visibility = ViewStates.Visible;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private View customTitle;
            private View view;

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetCustomTitle(View customTitleView)
            {
                customTitle = customTitleView;
                return this;
            }

            public Builder SetView(View dialogView)
            {
                view = dialogView;
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                if (customTitle != null)
                {
                    dialog.AddContent(customTitle, 0);
                }
                if (view != null)
                {
                    dialog.AddContent(view, -1);
                }
                return dialog;
            }
        }
    }
}

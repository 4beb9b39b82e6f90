// Stand-in of Android (Mono.Android): a dialog; shown, it is the phone's open dialog until dismissed.
using System;
using Android.Content;
using Android.Headless;
using Android.Views;

namespace Android.App
{
    /// <summary>
    /// Show hands the dialog to the phone. Dismiss does nothing unless the dialog is showing, and
    /// only then fires DismissEvent. A cancel from the phone is refused when the dialog is not
    /// cancelable.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface, IPhoneDialog
    {
        private bool cancelable = true;

        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
        }

        public event EventHandler DismissEvent;

        public event EventHandler CancelEvent;

        public Context Context { get; }

        public Window Window { get; }

        public bool IsShowing { get; private set; }

        View IPhoneDialog.Root => Window.DecorView;

        public void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.FindViewById<T>(id);
        }

        public void SetCancelable(bool flag)
        {
            cancelable = flag;
        }

        /// <summary>
        /// Ignored here, unlike Android.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public void Show()
        {
            IsShowing = true;
            Phone.ShowDialog(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            Phone.DismissDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        void IPhoneDialog.Cancel()
        {
            if (cancelable)
            {
                Cancel();
            }
        }

        public virtual void Answer(string which)
        {
            throw new InvalidOperationException("The dialog has no " + which + " button");
        }

        public virtual void Item(int n)
        {
            throw new InvalidOperationException("The dialog has no list");
        }

        public virtual void Date(int year, int month, int day)
        {
            throw new InvalidOperationException("The dialog is no date picker");
        }
    }
}

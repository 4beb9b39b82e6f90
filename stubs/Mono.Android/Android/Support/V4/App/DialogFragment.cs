// Stand-in of Android's support library: a fragment shown as a dialog: its dialog is made before its view, filled with
// the view, shown when the fragment starts and dismissed with it.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class DialogFragment : Fragment
    {
        private bool dismissed;

        public DialogFragment()
        {
        }

        public Dialog Dialog { get; private set; }

        public void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            dismissed = false;
            transaction.Add(this, tag);
            return transaction.Commit();
        }

        /// <summary>
        /// The removal here is always committed allowing state loss. The support library's Dismiss
        /// commits normally and keeps that only for DismissAllowingStateLoss.
        /// </summary>
        public void Dismiss()
        {
            if (dismissed)
            {
                return;
            }
            dismissed = true;
            Dialog?.Dismiss();
            if (FragmentManager != null)
            {
                FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
            }
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (!dismissed)
            {
                Dismiss();
            }
        }

        internal override LayoutInflater GetLayoutInflater(Bundle savedInstanceState)
        {
            if (Dialog == null)
            {
                Dialog = OnCreateDialog(savedInstanceState);
                Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
                Dialog.DismissEvent += (s, e) => OnDismiss(Dialog);
            }
            return base.GetLayoutInflater(savedInstanceState);
        }

        internal override void ActivityCreated()
        {
            if (View != null)
            {
                Dialog.SetContentView(View);
            }
            base.ActivityCreated();
        }

        internal override void Started()
        {
            base.Started();
            if (!dismissed)
            {
                Dialog.Show();
            }
        }
    }
}

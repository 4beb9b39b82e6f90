// Stand-in of Android (Mono.Android): a dialog with a message and a progress.
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; }

        public int Max { get; set; }

        public int Progress { get; set; }

        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }
    }
}

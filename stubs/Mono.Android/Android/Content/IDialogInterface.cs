// Stand-in of Android (Mono.Android): android.content.DialogInterface.
using Android.Runtime;

namespace Android.Content
{
    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
    }
}

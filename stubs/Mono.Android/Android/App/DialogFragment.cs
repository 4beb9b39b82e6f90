// Stand-in of Android (Mono.Android): a framework dialog fragment; only bound Java dialogs derive from it,
// so Show calls the Java side's show(FragmentManager, String), which opens the phone's dialog.
using System;
using Android.Runtime;

namespace Android.App
{
    public class DialogFragment : Fragment
    {
        private static IntPtr classRef;

        protected DialogFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public void Show(FragmentManager manager, string tag)
        {
            Tag = tag;
            var show = JNIEnv.GetMethodID(JNIEnv.FindClass("android/app/DialogFragment", ref classRef), "show", "(Landroid/app/FragmentManager;Ljava/lang/String;)V");
            JNIEnv.CallVoidMethod(Handle, show, new JValue(manager), new JValue(new Java.Lang.String(tag)));
        }
    }
}

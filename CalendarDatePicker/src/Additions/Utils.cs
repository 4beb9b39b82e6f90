// Members of the Utils binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class Utils {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/method[@name='tryAccessibilityAnnounce' and count(parameter)=2]"
		[Register ("tryAccessibilityAnnounce", "(Landroid/view/View;Ljava/lang/CharSequence;)V", "")]
		public static unsafe void TryAccessibilityAnnounce (global::Android.Views.View p0, global::Java.Lang.ICharSequence p1)
		{
			if (id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_ = JNIEnv.GetStaticMethodID (class_ref, "tryAccessibilityAnnounce", "(Landroid/view/View;Ljava/lang/CharSequence;)V");
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod (class_ref, id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}

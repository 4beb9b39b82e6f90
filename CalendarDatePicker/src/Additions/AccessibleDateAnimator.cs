// Members of the AccessibleDateAnimator binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class AccessibleDateAnimator {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='AccessibleDateAnimator']/method[@name='setDateMillis' and count(parameter)=1]"
		[Register ("setDateMillis", "(J)V", "GetSetDateMillis_JHandler")]
		public virtual unsafe void SetDateMillis (long p0)
		{
			if (id_setDateMillis_J == IntPtr.Zero)
				id_setDateMillis_J = JNIEnv.GetMethodID (class_ref, "setDateMillis", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDateMillis_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDateMillis", "(J)V"), __args);
			} finally {
			}
		}
	}
}

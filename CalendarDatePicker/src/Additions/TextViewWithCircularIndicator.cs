// Members of the TextViewWithCircularIndicator binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class TextViewWithCircularIndicator {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='TextViewWithCircularIndicator']/method[@name='drawIndicator' and count(parameter)=1]"
		[Register ("drawIndicator", "(Z)V", "GetDrawIndicator_ZHandler")]
		public virtual unsafe void DrawIndicator (bool p0)
		{
			if (id_drawIndicator_Z == IntPtr.Zero)
				id_drawIndicator_Z = JNIEnv.GetMethodID (class_ref, "drawIndicator", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_drawIndicator_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "drawIndicator", "(Z)V"), __args);
			} finally {
			}
		}
	}
}

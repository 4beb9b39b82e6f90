// Members of the YearPickerView binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class YearPickerView {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView']/method[@name='onItemClick' and count(parameter)=4]"
		[Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public virtual unsafe void OnItemClick (global::Android.Widget.AdapterView p0, global::Android.Views.View p1, int p2, long p3)
		{
			// Each binding here caches its Java method ID in its own static on the first call.
			// That cached ID serves only the exact-type branch; the subclass branch looks the ID
			// up again on ThresholdClass on every call.
			if (id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == IntPtr.Zero)
				id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNIEnv.GetMethodID (class_ref, "onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V");
			try {
				// The four slots follow the (AdapterView, View, int, long) signature, and the long
				// maps to the 64-bit J. Unlike Utils.TryAccessibilityAnnounce, which frees the
				// local reference it makes for its CharSequence, nothing here creates a reference,
				// so the finally is empty.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A managed subclass overriding OnItemClick would be routed back into its own
				// override by the registered handler on a virtual Java call. So only an exact type
				// match calls virtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView']/method[@name='postSetSelectionCentered' and count(parameter)=1]"
		[Register ("postSetSelectionCentered", "(I)V", "GetPostSetSelectionCentered_IHandler")]
		public virtual unsafe void PostSetSelectionCentered (int p0)
		{
			if (id_postSetSelectionCentered_I == IntPtr.Zero)
				id_postSetSelectionCentered_I = JNIEnv.GetMethodID (class_ref, "postSetSelectionCentered", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The int is passed to Java as is, with no range check against the list's item
				// count.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_postSetSelectionCentered_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postSetSelectionCentered", "(I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView']/method[@name='postSetSelectionFromTop' and count(parameter)=2]"
		[Register ("postSetSelectionFromTop", "(II)V", "GetPostSetSelectionFromTop_IIHandler")]
		public virtual unsafe void PostSetSelectionFromTop (int p0, int p1)
		{
			if (id_postSetSelectionFromTop_II == IntPtr.Zero)
				id_postSetSelectionFromTop_II = JNIEnv.GetMethodID (class_ref, "postSetSelectionFromTop", "(II)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// Arguments go in the order of the (II) signature, p0 first and then p1. Swapping
				// them would still match the signature and compile.
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_postSetSelectionFromTop_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postSetSelectionFromTop", "(II)V"), __args);
			} finally {
			}
		}
	}
}

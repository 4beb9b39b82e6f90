// Members of the SimpleDayPickerView binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class SimpleDayPickerView {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='SimpleDayPickerView']/method[@name='createMonthAdapter' and count(parameter)=2]"
		[Register ("createMonthAdapter", "(Landroid/content/Context;Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)Ltorrovan/com/calendardatepicker/MonthAdapter;", "GetCreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler")]
		public override unsafe global::Torrovan.Com.Calendardatepicker.MonthAdapter CreateMonthAdapter (global::Android.Content.Context p0, global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p1)
		{
			// The method ID is looked up on the first call and kept in a static, so later calls on
			// any instance skip the JNI lookup. The signature string must match the Java method
			// exactly, or the lookup fails.
			if (id_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ == IntPtr.Zero)
				id_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ = JNIEnv.GetMethodID (class_ref, "createMonthAdapter", "(Landroid/content/Context;Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)Ltorrovan/com/calendardatepicker/MonthAdapter;");
			try {
				// Two JValue slots live on the stack, one per Java parameter in signature order.
				// They vanish when the method returns, so nothing needs freeing.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Only an exact type match makes a virtual call. A managed subclass goes
				// non-virtual to the Java method, so the call cannot re-enter its own override
				// through the registered handler and recurse. TransferLocalRef hands the returned
				// local reference to GetObject, and a null Java result gives null.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter> (JNIEnv.CallObjectMethod (Handle, id_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMonthAdapter", "(Landroid/content/Context;Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)Ltorrovan/com/calendardatepicker/MonthAdapter;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}

// Members of the CalendarDatePickerDialog binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public partial class CalendarDatePickerDialog {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='newInstance' and count(parameter)=4]"
		[Register ("newInstance", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;III)Ltorrovan/com/calendardatepicker/CalendarDatePickerDialog;", "")]
		public static unsafe global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog NewInstance (global::Torrovan.Com.Calendardatepicker.IOnDateSetListener p0, int p1, int p2, int p3)
		{
			// The method ID is looked up once and then cached in this field. IntPtr.Zero means it
			// has not been resolved yet, so only the first call pays for the JNI lookup, and later
			// calls reuse the stored ID.
			if (id_newInstance_Ltorrovan_com_calendardatepicker_OnDateSetListener_III == IntPtr.Zero)
				id_newInstance_Ltorrovan_com_calendardatepicker_OnDateSetListener_III = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;III)Ltorrovan/com/calendardatepicker/CalendarDatePickerDialog;");
			try {
				// The argument block is allocated on the stack and released when the method
				// returns, so it is only valid for the call below. Its four slots match the four
				// parameters in the JNI signature: one listener followed by three ints.
				JValue* __args = stackalloc JValue [4];
				// The listener goes to Java as an object reference. The three ints follow in the
				// order p1, p2, p3, which is the order the Java method declares them.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// newInstance is static, so there is no Handle and no threshold check; the call
				// goes straight to class_ref. TransferLocalRef gives the returned local reference
				// to the managed wrapper, which then owns it and is responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog> (JNIEnv.CallStaticObjectMethod (class_ref, id_newInstance_Ltorrovan_com_calendardatepicker_OnDateSetListener_III, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='initialize' and count(parameter)=4]"
		[Register ("initialize", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;III)V", "GetInitialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_IIIHandler")]
		public virtual unsafe void Initialize (global::Torrovan.Com.Calendardatepicker.IOnDateSetListener p0, int p1, int p2, int p3)
		{
			// This uses the same lookup-once cache as NewInstance, except that GetMethodID
			// resolves an instance method on class_ref instead of a static one.
			if (id_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III == IntPtr.Zero)
				id_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III = JNIEnv.GetMethodID (class_ref, "initialize", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;III)V");
			try {
				// There are four slots, filled in signature order: the listener reference, then
				// the three ints.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// When the object is exactly this binding type, a virtual JNI call lets Java
				// dispatch to its own overrides. A managed subclass gets a nonvirtual call on
				// ThresholdClass instead. This way, a C# override that calls base reaches the Java
				// implementation rather than being routed back into itself by Java's virtual
				// dispatch. The nonvirtual branch looks up its method ID again on every call
				// rather than caching it.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;III)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onClick' and count(parameter)=1]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			// onClick takes a single View. It follows the same cached lookup as the other instance
			// methods.
			if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
				id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Landroid/view/View;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The dispatch rule is the same as in Initialize: a virtual call for the exact
				// binding type, and a nonvirtual call on ThresholdClass for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onClick_Landroid_view_View_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClick", "(Landroid/view/View;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onDayOfMonthSelected' and count(parameter)=3]"
		[Register ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler")]
		public virtual unsafe void OnDayOfMonthSelected (int p0, int p1, int p2)
		{
			// The signature (III)V takes three ints and returns nothing, so there are three
			// JValues and no result to convert.
			if (id_onDayOfMonthSelected_III == IntPtr.Zero)
				id_onDayOfMonthSelected_III = JNIEnv.GetMethodID (class_ref, "onDayOfMonthSelected", "(III)V");
			try {
				// The three ints are packed in parameter order, because Java reads them by
				// position and not by name.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// This branch depends on ThresholdType, so a managed subclass that overrides this
				// method can still call base and reach the Java body.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onDayOfMonthSelected_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDayOfMonthSelected", "(III)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='onYearSelected' and count(parameter)=1]"
		[Register ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler")]
		public virtual unsafe void OnYearSelected (int p0)
		{
			// onYearSelected takes a single int, signature (I)V.
			if (id_onYearSelected_I == IntPtr.Zero)
				id_onYearSelected_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The single int is forwarded unchanged; any checking of the year happens in the
				// Java method.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onYearSelected_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onYearSelected", "(I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='registerOnDateChangedListener' and count(parameter)=1]"
		[Register ("registerOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler")]
		public virtual unsafe void RegisterOnDateChangedListener (global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener p0)
		{
			// The listener is passed to Java as an object reference. This wrapper only forwards
			// it, and whatever registering stores is kept on the Java side.
			if (id_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ == IntPtr.Zero)
				id_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "registerOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The same two-way dispatch applies, so an overriding subclass still reaches the
				// Java registration when it calls base.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setOnDateSetListener' and count(parameter)=1]"
		[Register ("setOnDateSetListener", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;)V", "GetSetOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_Handler")]
		public virtual unsafe void SetOnDateSetListener (global::Torrovan.Com.Calendardatepicker.IOnDateSetListener p0)
		{
			// The listener is passed to Java as an object reference. Both branches below invoke
			// the same Java method, setOnDateSetListener.
			if (id_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_ == IntPtr.Zero)
				id_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnDateSetListener", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDateSetListener", "(Ltorrovan/com/calendardatepicker/OnDateSetListener;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='setYearRange' and count(parameter)=2]"
		[Register ("setYearRange", "(II)V", "GetSetYearRange_IIHandler")]
		public virtual unsafe void SetYearRange (int p0, int p1)
		{
			// setYearRange takes two ints, signature (II)V.
			if (id_setYearRange_II == IntPtr.Zero)
				id_setYearRange_II = JNIEnv.GetMethodID (class_ref, "setYearRange", "(II)V");
			try {
				// There are two slots: p0 first, then p1, matching the order of the Java
				// parameters.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Neither branch returns anything; the void call only forwards both values to
				// Java.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setYearRange_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setYearRange", "(II)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='unregisterOnDateChangedListener' and count(parameter)=1]"
		[Register ("unregisterOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler")]
		public virtual unsafe void UnregisterOnDateChangedListener (global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener p0)
		{
			// This is the counterpart of RegisterOnDateChangedListener and has the same signature
			// shape. Which listener gets removed is decided by the Java method from the reference
			// passed here.
			if (id_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ == IntPtr.Zero)
				id_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "unregisterOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Dispatch follows the same ThresholdType rule as every other instance method in
				// this class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterOnDateChangedListener", "(Ltorrovan/com/calendardatepicker/OnDateChangedListener;)V"), __args);
			} finally {
			}
		}
	}
}

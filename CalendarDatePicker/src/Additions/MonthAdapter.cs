// Members of the MonthAdapter binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public abstract partial class MonthAdapter {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter']/method[@name='getItem' and count(parameter)=1]"
		[Register ("getItem", "(I)Ljava/lang/Object;", "GetGetItem_IHandler")]
		public override unsafe global::Java.Lang.Object GetItem (int p0)
		{
			// getItem overrides the base adapter method. Its ID is resolved against MonthAdapter's
			// class_ref and cached on the first call.
			if (id_getItem_I == IntPtr.Zero)
				id_getItem_I = JNIEnv.GetMethodID (class_ref, "getItem", "(I)Ljava/lang/Object;");
			try {
				// One slot holds the position passed to Java.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is typed only as Java.Lang.Object, matching the Ljava/lang/Object;
				// return type in the signature, so callers that need a specific type must convert
				// it. TransferLocalRef hands the returned local reference to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getItem_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItem", "(I)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter']/method[@name='getItemId' and count(parameter)=1]"
		[Register ("getItemId", "(I)J", "GetGetItemId_IHandler")]
		public override unsafe long GetItemId (int p0)
		{
			// getItemId returns a JNI long (J), so CallLongMethod yields a C# long directly and no
			// object wrapping is needed.
			if (id_getItemId_I == IntPtr.Zero)
				id_getItemId_I = JNIEnv.GetMethodID (class_ref, "getItemId", "(I)J");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The virtual branch lets Java choose an override. The nonvirtual branch lets a
				// managed subclass that overrides GetItemId call base into the Java body.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getItemId_I, __args);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getItemId", "(I)J"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter']/method[@name='getView' and count(parameter)=3]"
		[Register ("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
		public override unsafe global::Android.Views.View GetView (int p0, global::Android.Views.View p1, global::Android.Views.ViewGroup p2)
		{
			// getView takes a position, an existing View and a parent ViewGroup. The Java method
			// returns the View to display.
			if (id_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID (class_ref, "getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;");
			try {
				// There are three slots in signature order: the int position, then the two view
				// references.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The returned View is wrapped with TransferLocalRef, so the managed wrapper owns
				// and releases that local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getView_ILandroid_view_View_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter']/method[@name='onDayTapped' and count(parameter)=1]"
		[Register ("onDayTapped", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V", "GetOnDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler")]
		protected virtual unsafe void OnDayTapped (global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0)
		{
			// onDayTapped is protected, so only subclasses call it from C#, and the CalendarDay is
			// passed to Java as a reference.
			if (id_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == IntPtr.Zero)
				id_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNIEnv.GetMethodID (class_ref, "onDayTapped", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass that overrides OnDayTapped and calls base reaches the Java
				// handling through the nonvirtual branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDayTapped", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V"), __args);
			} finally {
			}
		}

		public partial class CalendarDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter.CalendarDay']/method[@name='set' and count(parameter)=1]"
			[Register ("set", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V", "GetSet_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler")]
			public virtual unsafe void Set (global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0)
			{
				// CalendarDay has its own class_ref and ID cache. set takes another CalendarDay,
				// passed to Java as an object reference.
				if (id_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == IntPtr.Zero)
					id_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNIEnv.GetMethodID (class_ref, "set", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// The dispatch rule uses CalendarDay's own ThresholdType, so subclasses of
					// CalendarDay get the nonvirtual call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter.CalendarDay']/method[@name='setDay' and count(parameter)=3]"
			[Register ("setDay", "(III)V", "GetSetDay_IIIHandler")]
			public virtual unsafe void SetDay (int p0, int p1, int p2)
			{
				// setDay takes three ints, signature (III)V, which are packed in parameter order.
				if (id_setDay_III == IntPtr.Zero)
					id_setDay_III = JNIEnv.GetMethodID (class_ref, "setDay", "(III)V");
				try {
					// The three slots are filled p0, p1, p2, so the C# argument order decides
					// which Java parameter each value reaches.
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (p2);
					// This is a void call; any range checking of the three values happens in the
					// Java method.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDay_III, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDay", "(III)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='MonthAdapter.CalendarDay']/method[@name='setJulianDay' and count(parameter)=1]"
			[Register ("setJulianDay", "(I)V", "GetSetJulianDay_IHandler")]
			public virtual unsafe void SetJulianDay (int p0)
			{
				// setJulianDay takes a single int and returns nothing, signature (I)V.
				if (id_setJulianDay_I == IntPtr.Zero)
					id_setJulianDay_I = JNIEnv.GetMethodID (class_ref, "setJulianDay", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// The same dispatch applies: a virtual call for the exact binding type, and a
					// nonvirtual call on ThresholdClass for managed subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setJulianDay_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setJulianDay", "(I)V"), __args);
				} finally {
				}
			}
		}
	}
}

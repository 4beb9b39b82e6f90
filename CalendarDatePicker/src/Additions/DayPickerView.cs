// Members of the DayPickerView binding that its callbacks and callers name, in the generated form of its other members.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	public abstract partial class DayPickerView {
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='goTo' and count(parameter)=4]"
		[Register ("goTo", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;ZZZ)Z", "GetGoTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZHandler")]
		public virtual unsafe bool GoTo (global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0, bool p1, bool p2, bool p3)
		{
			// goTo returns a JNI boolean (Z), so both branches below return the bool from
			// CallBooleanMethod directly, without converting an object.
			if (id_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ == IntPtr.Zero)
				id_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ = JNIEnv.GetMethodID (class_ref, "goTo", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;ZZZ)Z");
			try {
				// There are four slots: a CalendarDay reference and three bools, matching the Z
				// codes in the signature.
				JValue* __args = stackalloc JValue [4];
				// The CalendarDay is passed as a reference to its Java object, so the Java method
				// sees that same object.
				__args [0] = new JValue (p0);
				// The three flags are packed in order p1, p2, p3, so swapping two arguments in C#
				// changes which Java parameter each one reaches.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The virtual call lets Java pick an override. The nonvirtual call on
				// ThresholdClass makes a managed subclass reach the Java body of goTo when it
				// calls base, and that branch resolves its method ID fresh on each call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "goTo", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;ZZZ)Z"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='init' and count(parameter)=1]"
		[Register ("init", "(Landroid/content/Context;)V", "GetInit_Landroid_content_Context_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context p0)
		{
			// init takes an Android Context. The method ID is cached in its own field after the
			// first lookup.
			if (id_init_Landroid_content_Context_ == IntPtr.Zero)
				id_init_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The Context goes to Java as a reference; the same dispatch rule applies as for
				// goTo.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_init_Landroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/content/Context;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='onScroll' and count(parameter)=4]"
		[Register ("onScroll", "(Landroid/widget/AbsListView;III)V", "GetOnScroll_Landroid_widget_AbsListView_IIIHandler")]
		public virtual unsafe void OnScroll (global::Android.Widget.AbsListView p0, int p1, int p2, int p3)
		{
			// onScroll is passed the list view and three ints, signature
			// (Landroid/widget/AbsListView;III)V.
			if (id_onScroll_Landroid_widget_AbsListView_III == IntPtr.Zero)
				id_onScroll_Landroid_widget_AbsListView_III = JNIEnv.GetMethodID (class_ref, "onScroll", "(Landroid/widget/AbsListView;III)V");
			try {
				// The four slots hold the list view reference and then the ints p1, p2, p3 in
				// declared order.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The nonvirtual branch lets a subclass override OnScroll and still call base to
				// run the Java scroll handling.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onScroll_Landroid_widget_AbsListView_III, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScroll", "(Landroid/widget/AbsListView;III)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='onScrollStateChanged' and count(parameter)=2]"
		[Register ("onScrollStateChanged", "(Landroid/widget/AbsListView;I)V", "GetOnScrollStateChanged_Landroid_widget_AbsListView_IHandler")]
		public virtual unsafe void OnScrollStateChanged (global::Android.Widget.AbsListView p0, global::Android.Widget.ScrollState p1)
		{
			// The JNI signature declares the second parameter as int (I), even though the managed
			// parameter is the ScrollState enum.
			if (id_onScrollStateChanged_Landroid_widget_AbsListView_I == IntPtr.Zero)
				id_onScrollStateChanged_Landroid_widget_AbsListView_I = JNIEnv.GetMethodID (class_ref, "onScrollStateChanged", "(Landroid/widget/AbsListView;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The enum is cast to its int value before packing, because the Java side receives
				// a plain int.
				__args [1] = new JValue ((int) p1);
				// Both branches pass the same two-slot argument block.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onScrollStateChanged_Landroid_widget_AbsListView_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onScrollStateChanged", "(Landroid/widget/AbsListView;I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='postSetSelection' and count(parameter)=1]"
		[Register ("postSetSelection", "(I)V", "GetPostSetSelection_IHandler")]
		public virtual unsafe void PostSetSelection (int p0)
		{
			// postSetSelection takes one int and returns nothing, signature (I)V.
			if (id_postSetSelection_I == IntPtr.Zero)
				id_postSetSelection_I = JNIEnv.GetMethodID (class_ref, "postSetSelection", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int is forwarded unchanged; the Java method decides what selecting that
				// position does.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_postSetSelection_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postSetSelection", "(I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='setController' and count(parameter)=1]"
		[Register ("setController", "(Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)V", "GetSetController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler")]
		public virtual unsafe void SetController (global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p0)
		{
			// The controller is typed as a managed interface but passed as a Java reference,
			// because the signature names the Java CalendarDatePickerController type.
			if (id_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ == IntPtr.Zero)
				id_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ = JNIEnv.GetMethodID (class_ref, "setController", "(Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The usual dispatch rule applies, so a subclass can override SetController and
				// call base.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setController", "(Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView']/method[@name='setMonthDisplayed' and count(parameter)=1]"
		[Register ("setMonthDisplayed", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V", "GetSetMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler")]
		protected virtual unsafe void SetMonthDisplayed (global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0)
		{
			// This method is protected, so only subclasses call it from C#, but the dispatch is
			// the same as for the public methods.
			if (id_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == IntPtr.Zero)
				id_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNIEnv.GetMethodID (class_ref, "setMonthDisplayed", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass overriding SetMonthDisplayed reaches the Java implementation
				// through the nonvirtual branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMonthDisplayed", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V"), __args);
			} finally {
			}
		}

		protected internal partial class ScrollStateRunnable {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='DayPickerView.ScrollStateRunnable']/method[@name='doScrollStateChange' and count(parameter)=2]"
			[Register ("doScrollStateChange", "(Landroid/widget/AbsListView;I)V", "GetDoScrollStateChange_Landroid_widget_AbsListView_IHandler")]
			public virtual unsafe void DoScrollStateChange (global::Android.Widget.AbsListView p0, int p1)
			{
				// ScrollStateRunnable has its own class_ref and cached IDs, separate from
				// DayPickerView. Unlike OnScrollStateChanged, its int parameter is a plain int, so
				// it needs no cast.
				if (id_doScrollStateChange_Landroid_widget_AbsListView_I == IntPtr.Zero)
					id_doScrollStateChange_Landroid_widget_AbsListView_I = JNIEnv.GetMethodID (class_ref, "doScrollStateChange", "(Landroid/widget/AbsListView;I)V");
				try {
					// There are two slots: the list view reference, then the int.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					// The ThresholdType check here refers to the runnable's own binding type, not
					// to DayPickerView's.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_doScrollStateChange_Landroid_widget_AbsListView_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doScrollStateChange", "(Landroid/widget/AbsListView;I)V"), __args);
				} finally {
				}
			}
		}
	}
}

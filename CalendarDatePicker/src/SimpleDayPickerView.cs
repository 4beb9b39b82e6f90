/*
 * Wraps a Java day-picker view whose shown job here is to build month adapters. When Java asks for
 * an adapter, n_CreateMonthAdapter wraps the context and the picker controller, calls the managed
 * CreateMonthAdapter, and returns the result as a local JNI reference. The handler method creates
 * that callback delegate once.
 */
using System;


using Android.Runtime;


namespace Torrovan.Com.Calendardatepicker 
{
	/// <java-name>
	/// torrovan/com/calendardatepicker/SimpleDayPickerView
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/SimpleDayPickerView", DoNotGenerateAcw=true)]
	public partial class SimpleDayPickerView : global::Torrovan.Com.Calendardatepicker.DayPickerView {
		/// <summary>
		/// Cached Java class handle for this view type, filled in by FindClass on first use.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/SimpleDayPickerView", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives inherited wrappers this class as the target of nonvirtual calls made for managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return SimpleDayPickerView.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleDayPickerView); }
		}

		protected SimpleDayPickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		/// <summary>
		/// Both arguments are wrapped with DoNotTransfer, so Java keeps ownership. The controller
		/// is looked up as the managed interface type.
		/// </summary>
		private static global::System.IntPtr n_CreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1)
		{
			global::Torrovan.Com.Calendardatepicker.SimpleDayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.SimpleDayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p1 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The created adapter is returned as a new local reference for Java to own.
			global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMonthAdapter (p0, p1));
			return __ret;
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;

		static IntPtr id_ctor_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		static IntPtr id_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
		/// <summary>
		/// Creates the callback delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetCreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler ()
		{
			if (cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ == null)
				cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_);
			return cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
		}
	}
}

/*
 * Wraps a concrete Java month adapter that derives from MonthAdapter. It keeps its own class
 * reference and threshold values, so inherited wrappers dispatch nonvirtually to this class's Java
 * methods when a managed subclass is used.
 */
using System;


using Android.Runtime;


namespace Torrovan.Com.Calendardatepicker 
{
	/// <java-name>
	/// torrovan/com/calendardatepicker/SimpleMonthAdapter
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/SimpleMonthAdapter", DoNotGenerateAcw=true)]
	public class SimpleMonthAdapter : global::Torrovan.Com.Calendardatepicker.MonthAdapter {
		/// <summary>
		/// Resolved once by FindClass and reused on later reads.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/SimpleMonthAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return SimpleMonthAdapter.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleMonthAdapter); }
		}

		protected SimpleMonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
	}
}

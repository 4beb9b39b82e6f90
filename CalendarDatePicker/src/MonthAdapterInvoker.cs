/*
 * Gives the abstract MonthAdapter a concrete type, so a Java adapter object can be wrapped in
 * managed code. Because ThresholdType returns this type, its calls always dispatch virtually to
 * the Java object.
 */
using System;


using Android.Runtime;


namespace Torrovan.Com.Calendardatepicker 
{
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/MonthAdapter", DoNotGenerateAcw=true)]
	internal class MonthAdapterInvoker : MonthAdapter
	{
		public MonthAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonthAdapterInvoker); }
		}
		
	}
}

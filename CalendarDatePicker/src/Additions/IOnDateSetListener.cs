// The generated companions of the OnDateSetListener interface: its invoker (Java calls onDateSet through
// it), the implementor behind the dialog's DateSet event, and that event's arguments.
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated for this type. The attribute only
	/// ties the invoker to the existing Java interface name.
	/// </summary>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/OnDateSetListener", DoNotGenerateAcw=true)]
	internal class IOnDateSetListenerInvoker : global::Java.Lang.Object, IOnDateSetListener {
		/// <summary>
		/// This holds the interface's class reference after the first FindClass. The class_ref
		/// property passes it by ref, so the lookup runs only while the field is still IntPtr.Zero.
		/// </summary>
		static IntPtr java_class_ref;
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/OnDateSetListener", ref java_class_ref);
			}
		}

		/// <summary>
		/// Both threshold members name the interface and this invoker, so the Object base class
		/// compares against the invoker itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnDateSetListenerInvoker); }
		}

		/// <summary>
		/// This constructor wraps a Java object that already exists. The transfer value tells the
		/// wrapper whether it takes ownership of the handle.
		/// </summary>
		public IOnDateSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// This caches the delegate handed to the runtime, so at most one is created however often
		/// the getter runs.
		/// </summary>
		static Delegate cb_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III;
#pragma warning disable 0169
		static Delegate GetOnDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_IIIHandler ()
		{
			if (cb_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III == null)
				cb_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III);
			return cb_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III;
		}

		/// <summary>
		/// This is the Java-to-C# entry point. native__this is the object whose onDateSet ran, and
		/// native_p0 is the dialog passed to it.
		/// </summary>
		static void n_OnDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			// DoNotTransfer is used because both references belong to the current JNI call, so the
			// wrappers must not release them.
			global::Torrovan.Com.Calendardatepicker.IOnDateSetListener __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.IOnDateSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The call is forwarded to the managed implementation with the three ints unchanged.
			__this.OnDateSet (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the cached IDs in the partial classes, this cache is an instance field, so each
		/// invoker resolves the method ID on its own first call.
		/// </summary>
		IntPtr id_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III;
		public unsafe void OnDateSet (global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0, int p1, int p2, int p3)
		{
			// This runs the C#-to-Java direction: a plain virtual call with no threshold branch.
			if (id_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III == IntPtr.Zero)
				id_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III = JNIEnv.GetMethodID (class_ref, "onDateSet", "(Ltorrovan/com/calendardatepicker/CalendarDatePickerDialog;III)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_onDateSet_Ltorrovan_com_calendardatepicker_CalendarDatePickerDialog_III, __args);
		}
	}

	public partial class DateSetEventArgs : global::System.EventArgs {

		/// <summary>
		/// This holds the four onDateSet arguments as given; P0 is the dialog, and P1 to P3 are the
		/// ints in call order.
		/// </summary>
		public DateSetEventArgs (global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0, int p1, int p2, int p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
		}

		global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0;
		public global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		int p2;
		public int P2 {
			get { return p2; }
		}

		int p3;
		public int P3 {
			get { return p3; }
		}
	}

	// A managed object is its own Java object here, so the implementor needs no Java class of its own.
	internal sealed partial class IOnDateSetListenerImplementor : global::Java.Lang.Object, IOnDateSetListener {

		/// <summary>
		/// sender becomes the first argument of every handler invocation, rather than this
		/// implementor.
		/// </summary>
		object sender;

		public IOnDateSetListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// Handler is a public field that can hold several handlers combined into one delegate. It
		/// is null when none are attached.
		/// </summary>
		public EventHandler<DateSetEventArgs> Handler;
#pragma warning restore 0649

		public void OnDateSet (global::Torrovan.Com.Calendardatepicker.CalendarDatePickerDialog p0, int p1, int p2, int p3)
		{
			// Copying Handler to a local first means a handler removed after the check cannot turn
			// the call into a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new DateSetEventArgs (p0, p1, p2, p3));
		}

		/// <summary>
		/// This returns true when no handler remains. value must not be null, because reading its
		/// Handler field would throw.
		/// </summary>
		internal static bool __IsEmpty (IOnDateSetListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}

/*
 * Binds the Java date picker dialog to managed code in both directions. A call from C# looks up
 * its Java method ID once, caches the ID in a static field, and then calls into Java. A call from
 * Java comes in through a static n_ method, reached by a delegate that a Get…Handler method
 * builds. That method finds the managed peer and calls the matching virtual member, so managed
 * overrides run. Each call made from C# picks virtual or non-virtual dispatch by comparing the
 * runtime type with ThresholdType. The DateSet event sits on top of SetOnDateSetListener and lets
 * many handlers share one listener object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;

namespace Torrovan.Com.Calendardatepicker {
	/// <summary>
	/// <para>A dialog allowing users to select a date.</para>
	/// </summary>
	/// <java-name>
	/// torrovan/com/calendardatepicker/CalendarDatePickerDialog
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/CalendarDatePickerDialog", DoNotGenerateAcw=true)]
	public partial class CalendarDatePickerDialog : global::Android.App.DialogFragment, global::Android.Views.View.IOnClickListener, global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Resolved once and cached in java_class_handle. Every method ID in this class is
				// looked up against this class.
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/CalendarDatePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType work as a pair. When the runtime type equals
		/// ThresholdType, calls use Java's normal virtual dispatch. Otherwise they are made
		/// non-virtually on ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CalendarDatePickerDialog); }
		}

		protected CalendarDatePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays zero until the first direct construction of this exact type looks up the
		/// no-argument constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/constructor[@name='CalendarDatePickerDialog' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CalendarDatePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object is already attached to this instance, so the constructor stops here
			// and creates no new one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java class, created from its
				// runtime type. The cached id_ctor refers to this class's constructor only, so it
				// is not used here.
				if (GetType () != typeof (CalendarDatePickerDialog)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looked up on first use. TransferLocalRef then makes this instance the owner of
				// the returned local reference.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getFirstDayOfWeek;
		static IntPtr id_getFirstDayOfWeek;
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getFirstDayOfWeek' and count(parameter)=0]"
		public virtual unsafe int FirstDayOfWeek {
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
			get {
				// The getter and the setter each cache their own method ID. The setter's static
				// field is declared further down, and C# static fields can be used before their
				// declaration.
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				try {
					// Example: a managed subclass overrides FirstDayOfWeek, and its override reads
					// base.FirstDayOfWeek. GetType() differs from ThresholdType, so the Java
					// getter is called non-virtually. A virtual call would go back into the
					// subclass override, which reads base again, and the calls would never end.
					// The non-virtual path looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle,  id_getFirstDayOfWeek);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstDayOfWeek", "()I"));
				} finally {
				}
			}
			[Register ("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
			set {
				if (id_setFirstDayOfWeek_I == IntPtr.Zero)
					id_setFirstDayOfWeek_I = JNIEnv.GetMethodID (class_ref, "setFirstDayOfWeek", "(I)V");
				try {
					// The single int argument is packed into a one-element JValue array on the
					// stack, which lasts only for this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFirstDayOfWeek_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstDayOfWeek", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			// Built once and kept in a static field. The Register attribute on the getter names
			// this method, so the runtime can bind Java's getFirstDayOfWeek to
			// n_GetFirstDayOfWeek.
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking over its reference. It
			// then reads the virtual property, so a managed override supplies the value Java
			// receives.
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstDayOfWeek;
		}

		static Delegate cb_setFirstDayOfWeek_I;
		static IntPtr id_setFirstDayOfWeek_I;

		static Delegate GetSetFirstDayOfWeek_IHandler ()
		{
			if (cb_setFirstDayOfWeek_I == null)
				cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFirstDayOfWeek_I);
			return cb_setFirstDayOfWeek_I;
		}

		static void n_SetFirstDayOfWeek_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the property lets a managed override of the setter handle a value
			// set from Java.
			__this.FirstDayOfWeek = p0;
		}

		static Delegate cb_getMaxYear;
		static IntPtr id_getMaxYear;
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getMaxYear' and count(parameter)=0]"
		public virtual unsafe int MaxYear {
			[Register ("getMaxYear", "()I", "GetGetMaxYearHandler")]
			get {
				if (id_getMaxYear == IntPtr.Zero)
					id_getMaxYear = JNIEnv.GetMethodID (class_ref, "getMaxYear", "()I");
				try {
					// MaxYear and MinYear have getters only here. They follow the same cached-ID
					// and dispatch choice as FirstDayOfWeek.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle,  id_getMaxYear);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxYear", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives whatever the managed property returns, so an override changes the
			// value Java reads.
			return __this.MaxYear;
		}

		static Delegate cb_getMinYear;
		static IntPtr id_getMinYear;
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getMinYear' and count(parameter)=0]"
		public virtual unsafe int MinYear {
			[Register ("getMinYear", "()I", "GetGetMinYearHandler")]
			get {
				if (id_getMinYear == IntPtr.Zero)
					id_getMinYear = JNIEnv.GetMethodID (class_ref, "getMinYear", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle,  id_getMinYear);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinYear", "()I"));
				} finally {
				}
			}
		}

		static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Works the same way as n_GetMaxYear, through the virtual MinYear.
			return __this.MinYear;
		}

		static Delegate cb_getSelectedDay;
		static IntPtr id_getSelectedDay;
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='getSelectedDay' and count(parameter)=0]"
		public virtual unsafe global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay SelectedDay {
			[Register ("getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
			get {
				// The signature names the nested MonthAdapter$CalendarDay type. It must match the
				// Java method exactly, or the lookup fails.
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				try {
					// The Java call returns a local reference. TransferLocalRef lets the returned
					// wrapper take it over, so the caller never frees it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod (Handle,  id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the object the managed property
			// returns, and a zero handle when that object is null.
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}

		static Delegate cb_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III;
#pragma warning disable 0169
		static Delegate GetInitialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_IIIHandler ()
		{
			if (cb_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III == null)
				cb_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_Initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III);
			return cb_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III;
		}

		static void n_Initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java passes the listener as a raw reference, which is wrapped here as
			// IOnDateSetListener. The three ints reach Initialize unchanged and in the same order.
			global::Torrovan.Com.Calendardatepicker.IOnDateSetListener p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.IOnDateSetListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_initialize_Ltorrovan_com_calendardatepicker_OnDateSetListener_III;
		static IntPtr id_newInstance_Ltorrovan_com_calendardatepicker_OnDateSetListener_III;

		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The clicked view is wrapped without taking its reference and then handed to the
			// virtual OnClick.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onClick_Landroid_view_View_;
		static Delegate cb_onDayOfMonthSelected_III;
#pragma warning disable 0169
		static Delegate GetOnDayOfMonthSelected_IIIHandler ()
		{
			if (cb_onDayOfMonthSelected_III == null)
				cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
			return cb_onDayOfMonthSelected_III;
		}

		static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The three ints go to OnDayOfMonthSelected in the order Java sent them.
			__this.OnDayOfMonthSelected (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_onDayOfMonthSelected_III;
		static Delegate cb_onYearSelected_I;
#pragma warning disable 0169
		static Delegate GetOnYearSelected_IHandler ()
		{
			if (cb_onYearSelected_I == null)
				cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
			return cb_onYearSelected_I;
		}

		static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The year arrives as Java sent it and goes to the virtual OnYearSelected.
			__this.OnYearSelected (p0);
		}
#pragma warning restore 0169

		static IntPtr id_onYearSelected_I;
		static Delegate cb_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetRegisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler ()
		{
			if (cb_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ == null)
				cb_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_);
			return cb_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;
		}

		static void n_RegisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is wrapped without taking ownership of Java's reference and passed to
			// the virtual RegisterOnDateChangedListener.
			global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_registerOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;
		static Delegate cb_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_Handler ()
		{
			if (cb_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_ == null)
				cb_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_);
			return cb_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_;
		}

		static void n_SetOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Torrovan.Com.Calendardatepicker.IOnDateSetListener p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.IOnDateSetListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Going through the virtual SetOnDateSetListener means a listener set from Java passes
			// through the same method that the DateSet event calls.
			__this.SetOnDateSetListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnDateSetListener_Ltorrovan_com_calendardatepicker_OnDateSetListener_;
		static Delegate cb_setYearRange_II;
#pragma warning disable 0169
		static Delegate GetSetYearRange_IIHandler ()
		{
			if (cb_setYearRange_II == null)
				cb_setYearRange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetYearRange_II);
			return cb_setYearRange_II;
		}

		static void n_SetYearRange_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both ints reach SetYearRange in the order Java passed them.
			__this.SetYearRange (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setYearRange_II;
		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java call to the virtual TryVibrate, so a managed override takes its
			// place.
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		static IntPtr id_tryVibrate;
		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='CalendarDatePickerDialog']/method[@name='tryVibrate' and count(parameter)=0]"
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
		public virtual unsafe void TryVibrate ()
		{
			// Cached after the first lookup. Dispatch then follows the same ThresholdType check as
			// the properties above.
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle,  id_tryVibrate);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryVibrate", "()V"));
			} finally {
			}
		}

		static Delegate cb_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_Handler ()
		{
			if (cb_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ == null)
				cb_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_);
			return cb_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;
		}

		static void n_UnregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CalendarDatePickerDialog __this = global::Java.Lang.Object.GetObject<CalendarDatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The listener is wrapped without taking its reference and passed to the virtual
			// UnregisterOnDateChangedListener.
			__this.UnregisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_unregisterOnDateChangedListener_Ltorrovan_com_calendardatepicker_OnDateChangedListener_;

		/// <summary>
		/// All handlers collect on one IOnDateSetListenerImplementor, which is installed as the
		/// dialog's date-set listener.
		/// </summary>
		public event EventHandler<DateSetEventArgs> DateSet {
			// On add, EventHelper reuses the implementor in weak_implementor_SetOnDateSetListener
			// if it is still alive. Otherwise it creates one with
			// __CreateIOnDateSetListenerImplementor, passes it to SetOnDateSetListener and stores
			// a weak reference to it. Either way, value is then attached to the implementor's
			// Handler.
			add { global::Java.Interop.EventHelper.AddEventHandler<global::Torrovan.Com.Calendardatepicker.IOnDateSetListener, IOnDateSetListenerImplementor> (ref weak_implementor_SetOnDateSetListener, __CreateIOnDateSetListenerImplementor, SetOnDateSetListener, __h => __h.Handler += value); }
			// On remove, the handler is detached. Once __IsEmpty reports that no handlers remain,
			// the listener is cleared with SetOnDateSetListener(null) and the weak reference is
			// dropped, so a later add installs a fresh implementor.
			remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::Torrovan.Com.Calendardatepicker.IOnDateSetListener, IOnDateSetListenerImplementor> (ref weak_implementor_SetOnDateSetListener, IOnDateSetListenerImplementor.__IsEmpty, __v => SetOnDateSetListener (null), __h => __h.Handler -= value); }
		}

		/// <summary>
		/// Held weakly, so this field alone does not keep the implementor alive. If the implementor
		/// has been collected, the next add creates a new one.
		/// </summary>
		global::System.WeakReference? weak_implementor_SetOnDateSetListener;

		/// <summary>
		/// EventHelper calls this only when no live implementor exists. Passing this ties the new
		/// implementor to this dialog.
		/// </summary>
		IOnDateSetListenerImplementor __CreateIOnDateSetListenerImplementor ()
		{
			return new IOnDateSetListenerImplementor (this);
		}
	}
}

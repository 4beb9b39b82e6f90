/*
 * Exposes a Java month-list adapter to managed code over JNI, in both directions. Managed members
 * look up a Java method or field ID once, cache it in a static field, and call the Java object
 * behind Handle. The static n_ methods are the entry points Java uses for overridable methods:
 * each wraps the raw handles as managed objects and forwards to the managed member, so a managed
 * override runs. The Get...Handler methods build these callback delegates lazily for the names
 * given in the Register attributes. class_ref, ThresholdClass and ThresholdType together decide
 * whether an outgoing call dispatches virtually or goes straight to the Java base method.
 */
using System;

using Android.Runtime;
using Android.Views;


namespace Torrovan.Com.Calendardatepicker
{
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/MonthAdapter", DoNotGenerateAcw=true)]
	public abstract partial class MonthAdapter : global::Android.Widget.BaseAdapter
	{
		/// <summary>
		/// The value 12 is compiled into callers as a constant, so reading it never crosses JNI.
		/// The Register attribute ties it to the Java field of the same name.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("MONTHS_IN_YEAR", ApiSince = 0)]
		protected const int MonthsInYear = 12;

		/// <summary>
		/// Field ID for Week7OverhangHeight, cached on first access; zero means it has not been
		/// looked up yet. The getter and the setter share it, so whichever runs first fills it in.
		/// </summary>
		static IntPtr WEEK_7_OVERHANG_HEIGHT_jfieldId;
		[Register ("WEEK_7_OVERHANG_HEIGHT")]
		protected static int Week7OverhangHeight {
			// Reads the Java static int on every access instead of caching the value, so a change
			// made from Java is seen on the next read.
			get {
				if (WEEK_7_OVERHANG_HEIGHT_jfieldId == IntPtr.Zero)
					WEEK_7_OVERHANG_HEIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEEK_7_OVERHANG_HEIGHT", "I");
				return JNIEnv.GetStaticIntField (class_ref, WEEK_7_OVERHANG_HEIGHT_jfieldId);
			} 
			// Writes through to the Java static field, so the new value is seen class-wide, by
			// every instance and by Java code, not only by this object.
			set {
				if (WEEK_7_OVERHANG_HEIGHT_jfieldId == IntPtr.Zero)
					WEEK_7_OVERHANG_HEIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEEK_7_OVERHANG_HEIGHT", "I");
				try {
					JNIEnv.SetStaticField (class_ref, WEEK_7_OVERHANG_HEIGHT_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Global class reference that FindClass fills in on first use. The new modifier hides the
		/// base class's handle, so each wrapper type resolves its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass stores the resolved class through the ref argument, so later reads
				// reuse the cached handle instead of searching again.
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/MonthAdapter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for nonvirtual calls when the runtime type is a managed subclass. Those
		/// calls then reach this class's Java implementation instead of looping back into the
		/// subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return MonthAdapter.class_ref; }
		}

		/// <summary>
		/// Every wrapper compares this with GetType(). When they are equal, the object is exactly
		/// this managed type and a normal virtual JNI call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MonthAdapter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected MonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		static Delegate cb_getCount;
		/// <summary>
		/// Creates the getCount callback delegate once and returns the same instance on later
		/// requests.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		/// <summary>
		/// Java calls this when getCount reaches managed code. DoNotTransfer leaves the caller's
		/// reference owned by Java, and the result is the managed Count, which may be an override.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			return __this.Count;
		}

		static IntPtr id_getCount;
		public override int Count {
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				// The method ID is resolved against class_ref only on the first call; later calls
				// reuse it.
				if (id_getCount == IntPtr.Zero)
					id_getCount = JNIEnv.GetMethodID (class_ref, "getCount", "()I");
				try {
					// For a MonthAdapterInvoker, GetType() equals its ThresholdType, so a virtual
					// call is made. For a managed subclass, the nonvirtual call targets
					// MonthAdapter's own Java getCount, so the subclass override is not entered
					// again.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCount", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getSelectedDay;
		static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		/// <summary>
		/// Returns the managed SelectedDay to Java as a new local JNI reference, which Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}

		static Delegate cb_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		static Delegate GetSetSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler ()
		{
			if (cb_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == null)
				cb_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_);
			return cb_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		}

		/// <summary>
		/// Java calls this to set the selected day. The incoming day is wrapped without taking
		/// ownership and assigned to the managed setter, which itself calls into Java.
		/// </summary>
		static void n_SetSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			var p0 = Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectedDay = p0;
		}

		static IntPtr id_getSelectedDay;
		static IntPtr id_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		public virtual MonthAdapter.CalendarDay SelectedDay {
			[Register ("getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
			get {
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				try {
					// TransferLocalRef hands the local reference returned by Java to the wrapper,
					// so the caller must not delete it.
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod  (Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectedDay", "()Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSelectedDay", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V", "GetSetSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler")]
			set {
				if (id_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == IntPtr.Zero)
					id_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNIEnv.GetMethodID (class_ref, "setSelectedDay", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V");
				try {
					// The single argument is packed as a JValue that carries the Java object's
					// handle, matching the method's one-parameter signature.
					JValue[] __args = new JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSelectedDay_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSelectedDay", "(Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getItem_I;
		static Delegate GetGetItem_IHandler ()
		{
			if (cb_getItem_I == null)
				cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
			return cb_getItem_I;
		}

		/// <summary>
		/// Returns whatever the managed adapter gives for position p0, as a new local reference
		/// that Java owns.
		/// </summary>
		static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			return JNIEnv.ToLocalJniHandle (__this.GetItem (p0));
		}

		static IntPtr id_getItem_I;

		static Delegate cb_getItemId_I;
		static Delegate GetGetItemId_IHandler ()
		{
			if (cb_getItemId_I == null)
				cb_getItemId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetItemId_I);
			return cb_getItemId_I;
		}

		/// <summary>
		/// The item ID crosses JNI as a Java long, which maps directly to a C# long without any
		/// wrapping.
		/// </summary>
		static long n_GetItemId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			return __this.GetItemId (p0);
		}

		static IntPtr id_getItemId_I;

		static Delegate cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
		static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
				cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_);
			return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// p1 is Android's recycled row view and may be null. Both views are wrapped without
		/// ownership, and the returned view becomes a new local reference for Java.
		/// </summary>
		static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			var p1 = Java.Lang.Object.GetObject<Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = Java.Lang.Object.GetObject<Android.Views.ViewGroup> (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetView (p0, p1, p2));
			return __ret;
		}

		static IntPtr id_getView_ILandroid_view_View_Landroid_view_ViewGroup_;

		static Delegate cb_init;
		static Delegate GetInitHandler ()
		{
			if (cb_init == null)
				cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
			return cb_init;
		}

		/// <summary>
		/// Forwards Java's init call to the managed Init, so a subclass override can run.
		/// </summary>
		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			__this.Init ();
		}

		static IntPtr id_init;
		[Register ("init", "()V", "GetInitHandler")]
		protected virtual void Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			try {

				// Uses the same dispatch rule as Count: an object of exactly this type calls
				// virtually, and a managed subclass calls the Java base init directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_init);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "()V"));
			} finally {
			}
		}

		static Delegate cb_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		static Delegate GetOnDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler ()
		{
			if (cb_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == null)
				cb_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_);
			return cb_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		}

		/// <summary>
		/// Entry point for Java's onDayTapped. The tapped day is wrapped without ownership and
		/// passed to the managed OnDayTapped.
		/// </summary>
		static void n_OnDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MonthAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
			var p0 = Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDayTapped (p0);
		}

		static IntPtr id_onDayTapped_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;

	}
}

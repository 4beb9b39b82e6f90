/*
 * Exposes a Java list-based calendar view to managed code through JNI. Protected properties read
 * and write the Java object's instance fields, and virtual members call the matching Java methods.
 * Each member caches its JNI field or method ID in a static on first use, and every lookup goes
 * through class_ref, which caches the Java class handle. Calls from Java arrive through static n_
 * methods: the runtime gets a delegate from the handler named in a Register attribute, and the n_
 * method wraps the raw handles as managed objects and calls the managed virtual or abstract
 * member. The class is abstract, so a managed subclass must supply CreateMonthAdapter, which Java
 * reaches through that same callback path; the nested ScrollStateRunnable applies the same pattern
 * to a Java inner class implementing Runnable.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Java.Interop;

namespace Torrovan.Com.Calendardatepicker
{
	[Register("torrovan/com/calendardatepicker/DayPickerView", DoNotGenerateAcw = true)]
	public abstract partial class DayPickerView : ListView, global::Android.Widget.AbsListView.IOnScrollListener, IOnDateChangedListener
	{
		/// <summary>
		/// Reads and writes the Java object's mAdapter field directly, bypassing any Java accessor;
		/// the signature string must match the field's declared Java type exactly or the ID lookup
		/// fails on first use.
		/// </summary>
		[Register("mAdapter")]
		protected global::Torrovan.Com.Calendardatepicker.MonthAdapter MAdapter {
			get {
				// The ID is looked up once and kept in the static mAdapter_jfieldId; JNI field IDs
				// stay valid while the class is loaded, so every instance shares it.
				if (mAdapter_jfieldId == IntPtr.Zero)
					mAdapter_jfieldId = JNIEnv.GetFieldID (class_ref, "mAdapter", "Ltorrovan/com/calendardatepicker/MonthAdapter;");
				// GetObjectField returns a new JNI local reference, or zero when the Java field
				// holds null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAdapter_jfieldId);
				// TransferLocalRef hands that local reference to the wrapper lookup, which
				// releases it, so repeated reads leak nothing; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mAdapter_jfieldId == IntPtr.Zero)
					mAdapter_jfieldId = JNIEnv.GetFieldID (class_ref, "mAdapter", "Ltorrovan/com/calendardatepicker/MonthAdapter;");
				// ToLocalJniHandle makes a fresh local reference for the value (zero for null)
				// that this setter owns and must free.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Once stored, the Java field holds its own reference to the object, so the
					// local one is not needed after this call.
					JNIEnv.SetField (Handle, mAdapter_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even when SetField throws;
					// otherwise many sets from one managed loop could fill the JNI local reference
					// table.
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern as MAdapter for the mContext field of type Context: cached field ID, an
		/// ownership-taking get, and a set that always deletes its temporary local reference.
		/// </summary>
		[Register("mContext")]
		protected global::Android.Content.Context MContext {
			get {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mContext_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mContext_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Primitive int field: GetIntField and SetField copy the value, so no references are
		/// created or freed.
		/// </summary>
		[Register("mCurrentMonthDisplayed")]
		protected int MCurrentMonthDisplayed {
			get {
				if (mCurrentMonthDisplayed_jfieldId == IntPtr.Zero)
					mCurrentMonthDisplayed_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentMonthDisplayed", "I");
				return JNIEnv.GetIntField (Handle, mCurrentMonthDisplayed_jfieldId);
			}
			set {
				if (mCurrentMonthDisplayed_jfieldId == IntPtr.Zero)
					mCurrentMonthDisplayed_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentMonthDisplayed", "I");
				try {
					JNIEnv.SetField (Handle, mCurrentMonthDisplayed_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the scroll state as a raw int; unlike the value passed to OnScrollStateChanged, it
		/// is not cast to the ScrollState enum here.
		/// </summary>
		[Register("mCurrentScrollState")]
		protected int MCurrentScrollState {
			get {
				if (mCurrentScrollState_jfieldId == IntPtr.Zero)
					mCurrentScrollState_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentScrollState", "I");
				return JNIEnv.GetIntField (Handle, mCurrentScrollState_jfieldId);
			}
			set {
				if (mCurrentScrollState_jfieldId == IntPtr.Zero)
					mCurrentScrollState_jfieldId = JNIEnv.GetFieldID (class_ref, "mCurrentScrollState", "I");
				try {
					JNIEnv.SetField (Handle, mCurrentScrollState_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance field, separate from the DaysPerWeek constant declared below; reads always go
		/// to the Java object, so they return whatever the Java side last stored.
		/// </summary>
		[Register("mDaysPerWeek")]
		protected int MDaysPerWeek {
			get {
				if (mDaysPerWeek_jfieldId == IntPtr.Zero)
					mDaysPerWeek_jfieldId = JNIEnv.GetFieldID (class_ref, "mDaysPerWeek", "I");
				return JNIEnv.GetIntField (Handle, mDaysPerWeek_jfieldId);
			}
			set {
				if (mDaysPerWeek_jfieldId == IntPtr.Zero)
					mDaysPerWeek_jfieldId = JNIEnv.GetFieldID (class_ref, "mDaysPerWeek", "I");
				try {
					JNIEnv.SetField (Handle, mDaysPerWeek_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The setter writes the raw int straight into the Java field with no range check.
		/// </summary>
		[Register("mFirstDayOfWeek")]
		protected int MFirstDayOfWeek {
			get {
				if (mFirstDayOfWeek_jfieldId == IntPtr.Zero)
					mFirstDayOfWeek_jfieldId = JNIEnv.GetFieldID (class_ref, "mFirstDayOfWeek", "I");
				return JNIEnv.GetIntField (Handle, mFirstDayOfWeek_jfieldId);
			}
			set {
				if (mFirstDayOfWeek_jfieldId == IntPtr.Zero)
					mFirstDayOfWeek_jfieldId = JNIEnv.GetFieldID (class_ref, "mFirstDayOfWeek", "I");
				try {
					JNIEnv.SetField (Handle, mFirstDayOfWeek_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// float field with signature F; the value crosses JNI without conversion.
		/// </summary>
		[Register("mFriction")]
		protected float MFriction {
			get {
				if (mFriction_jfieldId == IntPtr.Zero)
					mFriction_jfieldId = JNIEnv.GetFieldID (class_ref, "mFriction", "F");
				return JNIEnv.GetFloatField (Handle, mFriction_jfieldId);
			}
			set {
				if (mFriction_jfieldId == IntPtr.Zero)
					mFriction_jfieldId = JNIEnv.GetFieldID (class_ref, "mFriction", "F");
				try {
					JNIEnv.SetField (Handle, mFriction_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Object field typed as an Android Handler, with the same local-reference handling on get
		/// and set as MAdapter.
		/// </summary>
		[Register("mHandler")]
		protected global::Android.OS.Handler MHandler {
			get {
				if (mHandler_jfieldId == IntPtr.Zero)
					mHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "mHandler", "Landroid/os/Handler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mHandler_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mHandler_jfieldId == IntPtr.Zero)
					mHandler_jfieldId = JNIEnv.GetFieldID (class_ref, "mHandler", "Landroid/os/Handler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mHandler_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Plain int field; get and set copy the value over JNI.
		/// </summary>
		[Register("mNumWeeks")]
		protected int MNumWeeks {
			get {
				if (mNumWeeks_jfieldId == IntPtr.Zero)
					mNumWeeks_jfieldId = JNIEnv.GetFieldID (class_ref, "mNumWeeks", "I");
				return JNIEnv.GetIntField (Handle, mNumWeeks_jfieldId);
			}
			set {
				if (mNumWeeks_jfieldId == IntPtr.Zero)
					mNumWeeks_jfieldId = JNIEnv.GetFieldID (class_ref, "mNumWeeks", "I");
				try {
					JNIEnv.SetField (Handle, mNumWeeks_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Java field is declared as CharSequence, so the managed side sees the ICharSequence
		/// interface rather than string.
		/// </summary>
		[Register("mPrevMonthName")]
		protected global::Java.Lang.ICharSequence MPrevMonthName {
			get {
				if (mPrevMonthName_jfieldId == IntPtr.Zero)
					mPrevMonthName_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevMonthName", "Ljava/lang/CharSequence;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mPrevMonthName_jfieldId);
				// GetObject with an interface type returns a wrapper implementing ICharSequence
				// over the Java object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mPrevMonthName_jfieldId == IntPtr.Zero)
					mPrevMonthName_jfieldId = JNIEnv.GetFieldID (class_ref, "mPrevMonthName", "Ljava/lang/CharSequence;");
				// The CharSequence helper, rather than JNIEnv.ToLocalJniHandle, turns any
				// ICharSequence value into a local Java handle; it is then freed in finally like
				// the other object setters.
				IntPtr native_value = Android.Runtime.CharSequence.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mPrevMonthName_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// long field with signature J; Java long and C# long are both 64-bit, so no truncation
		/// occurs.
		/// </summary>
		[Register("mPreviousScrollPosition")]
		protected long MPreviousScrollPosition {
			get {
				if (mPreviousScrollPosition_jfieldId == IntPtr.Zero)
					mPreviousScrollPosition_jfieldId = JNIEnv.GetFieldID (class_ref, "mPreviousScrollPosition", "J");
				return JNIEnv.GetLongField (Handle, mPreviousScrollPosition_jfieldId);
			}
			set {
				if (mPreviousScrollPosition_jfieldId == IntPtr.Zero)
					mPreviousScrollPosition_jfieldId = JNIEnv.GetFieldID (class_ref, "mPreviousScrollPosition", "J");
				try {
					JNIEnv.SetField (Handle, mPreviousScrollPosition_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Plain int field for the previous scroll state; like MCurrentScrollState it stays a raw
		/// int.
		/// </summary>
		[Register("mPreviousScrollState")]
		protected int MPreviousScrollState {
			get {
				if (mPreviousScrollState_jfieldId == IntPtr.Zero)
					mPreviousScrollState_jfieldId = JNIEnv.GetFieldID (class_ref, "mPreviousScrollState", "I");
				return JNIEnv.GetIntField (Handle, mPreviousScrollState_jfieldId);
			}
			set {
				if (mPreviousScrollState_jfieldId == IntPtr.Zero)
					mPreviousScrollState_jfieldId = JNIEnv.GetFieldID (class_ref, "mPreviousScrollState", "I");
				try {
					JNIEnv.SetField (Handle, mPreviousScrollState_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The JNI signature names the nested type with a dollar sign, the JVM form for inner class
		/// names, which must match the Java field's type exactly.
		/// </summary>
		[Register("mScrollStateChangedRunnable")]
		protected global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable MScrollStateChangedRunnable {
			get {
				if (mScrollStateChangedRunnable_jfieldId == IntPtr.Zero)
					mScrollStateChangedRunnable_jfieldId = JNIEnv.GetFieldID (class_ref, "mScrollStateChangedRunnable", "Ltorrovan/com/calendardatepicker/DayPickerView$ScrollStateRunnable;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mScrollStateChangedRunnable_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mScrollStateChangedRunnable_jfieldId == IntPtr.Zero)
					mScrollStateChangedRunnable_jfieldId = JNIEnv.GetFieldID (class_ref, "mScrollStateChangedRunnable", "Ltorrovan/com/calendardatepicker/DayPickerView$ScrollStateRunnable;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mScrollStateChangedRunnable_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The getter returns a wrapper over the Java CalendarDay the view holds, so changing it
		/// through the wrapper changes the same Java object.
		/// </summary>
		[Register("mSelectedDay")]
		protected global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay MSelectedDay {
			get {
				if (mSelectedDay_jfieldId == IntPtr.Zero)
					mSelectedDay_jfieldId = JNIEnv.GetFieldID (class_ref, "mSelectedDay", "Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSelectedDay_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSelectedDay_jfieldId == IntPtr.Zero)
					mSelectedDay_jfieldId = JNIEnv.GetFieldID (class_ref, "mSelectedDay", "Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mSelectedDay_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// boolean field with signature Z; jboolean is marshaled to and from C# bool.
		/// </summary>
		[Register("mShowWeekNumber")]
		protected bool MShowWeekNumber {
			get {
				if (mShowWeekNumber_jfieldId == IntPtr.Zero)
					mShowWeekNumber_jfieldId = JNIEnv.GetFieldID (class_ref, "mShowWeekNumber", "Z");
				return JNIEnv.GetBooleanField (Handle, mShowWeekNumber_jfieldId);
			}
			set {
				if (mShowWeekNumber_jfieldId == IntPtr.Zero)
					mShowWeekNumber_jfieldId = JNIEnv.GetFieldID (class_ref, "mShowWeekNumber", "Z");
				try {
					JNIEnv.SetField (Handle, mShowWeekNumber_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Second CalendarDay field, accessed the same way as MSelectedDay; every read and write
		/// goes straight to the Java field.
		/// </summary>
		[Register("mTempDay")]
		protected global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay MTempDay {
			get {
				if (mTempDay_jfieldId == IntPtr.Zero)
					mTempDay_jfieldId = JNIEnv.GetFieldID (class_ref, "mTempDay", "Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mTempDay_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTempDay_jfieldId == IntPtr.Zero)
					mTempDay_jfieldId = JNIEnv.GetFieldID (class_ref, "mTempDay", "Ltorrovan/com/calendardatepicker/MonthAdapter$CalendarDay;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mTempDay_jfieldId, native_value);
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached Java class handle; zero until the first read of class_ref fills it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument does the lookup only while java_class_handle is
				// zero and stores a global reference there, so later reads skip the lookup.
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/DayPickerView", ref java_class_handle);
			}
		}
		// In some cases the implementation Type is not the same as the Type loaded from java,
		// when that happens you need to override these, to link the Type and Java handle together
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Compared with the runtime type in the method bindings below to choose between a virtual
		/// and a non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return typeof (global::Torrovan.Com.Calendardatepicker.DayPickerView);
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected DayPickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for Java-to-managed calls of getMostVisiblePosition, made on first request and
		/// reused; the static field keeps it from being collected while native code holds it.
		/// </summary>
		static Delegate cb_getMostVisiblePosition;
		/// <summary>
		/// Named in the Register attribute on MostVisiblePosition, so the runtime can find it when
		/// a managed subclass overrides that property.
		/// </summary>
		static Delegate GetGetMostVisiblePositionHandler ()
		{
			if (cb_getMostVisiblePosition == null)
				cb_getMostVisiblePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMostVisiblePosition);
			return cb_getMostVisiblePosition;
		}

		static int n_GetMostVisiblePosition (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller owns native__this; the wrapper must not delete
			// that reference.
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the managed override when a subclass has one.
			return __this.MostVisiblePosition;
		}

		static IntPtr id_getMostVisiblePosition;
		/// <summary>
		/// Returns the result of the Java getMostVisiblePosition; a subclass override that calls
		/// base reaches this getter.
		/// </summary>
		public virtual int MostVisiblePosition {
			[Register ("getMostVisiblePosition", "()I", "GetGetMostVisiblePositionHandler")]
			get {
				if (id_getMostVisiblePosition == IntPtr.Zero)
					id_getMostVisiblePosition = JNIEnv.GetMethodID (class_ref, "getMostVisiblePosition", "()I");
				try {
					// For exactly this type a virtual Java call is made. For a managed subclass, a
					// virtual call could dispatch back through n_GetMostVisiblePosition into the
					// override and recurse without end, so the Java base method is called
					// non-virtually; that branch looks up its method ID on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMostVisiblePosition);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMostVisiblePosition", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the abstract createMonthAdapter, the only route from Java to the
		/// managed CreateMonthAdapter.
		/// </summary>
		static Delegate cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
#pragma warning disable 0169
		/// <summary>
		/// This name matches the third argument of the Register attribute on CreateMonthAdapter;
		/// renaming one without the other breaks the runtime's lookup.
		/// </summary>
		static Delegate GetCreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler ()
		{
			if (cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ == null)
				cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_);
			return cb_createMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
		}

		static IntPtr n_CreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Arguments are wrapped with DoNotTransfer because the JNI local references belong to
			// the caller's frame.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetObject with an interface type wraps the Java controller in a managed object
			// implementing ICalendarDatePickerController.
			global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p1 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The returned adapter becomes a new local reference that the JNI return passes to the
			// Java caller; a null adapter gives a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.CreateMonthAdapter (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback for Java goTo(CalendarDay, boolean, boolean, boolean); the ZZZ in the name
		/// comes from the three Z boolean signatures.
		/// </summary>
		static Delegate cb_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ;
#pragma warning disable 0169
		static Delegate GetGoTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZHandler ()
		{
			if (cb_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ == null)
				cb_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, bool, bool>) n_GoTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ);
			return cb_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ;
		}

		/// <summary>
		/// The three booleans arrive already marshaled as C# bool and are passed to GoTo in the
		/// same order; its bool result goes straight back to Java.
		/// </summary>
		static bool n_GoTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GoTo (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_goTo_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ZZZ;

		/// <summary>
		/// Callback for Java init(Context), cached like the others on first request.
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Handler ()
		{
			if (cb_init_Landroid_content_Context_ == null)
				cb_init_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_);
			return cb_init_Landroid_content_Context_;
		}

		static void n_Init_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Init receives a wrapper for the same Java Context the caller passed, not a copy of
			// it.
			__this.Init (p0);
		}
#pragma warning restore 0169

		static IntPtr id_init_Landroid_content_Context_;

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		/// <summary>
		/// Callback used when Java calls onChange on an instance whose managed type overrides
		/// OnChange.
		/// </summary>
		static Delegate cb_onChange;
#pragma warning disable 0169
		static Delegate GetOnChangeHandler ()
		{
			if (cb_onChange == null)
				cb_onChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnChange);
			return cb_onChange;
		}

		static void n_OnChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual OnChange, so an override runs; the base OnChange then calls Java
			// non-virtually, as in MostVisiblePosition.
			__this.OnChange ();
		}
#pragma warning restore 0169

		static IntPtr id_onChange;
		/// <summary>
		/// Binds the parameterless Java onChange; the ()V signature here must match the strings in
		/// both GetMethodID calls below.
		/// </summary>
		[Register ("onChange", "()V", "GetOnChangeHandler")]
		public virtual void OnChange ()
		{
			if (id_onChange == IntPtr.Zero)
				id_onChange = JNIEnv.GetMethodID (class_ref, "onChange", "()V");
			try {
				// The cast to object ensures System.Object.GetType is used even if a member named
				// GetType is bound; an exact type match means a virtual call cannot loop back into
				// managed code.
				if (((object)this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onChange);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onChange", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback for the onDateChanged listener method; it takes only the instance, since the
		/// Java signature ()V has no parameters.
		/// </summary>
		static Delegate cb_onDateChanged;
#pragma warning disable 0169
		static Delegate GetOnDateChangedHandler ()
		{
			if (cb_onDateChanged == null)
				cb_onDateChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDateChanged);
			return cb_onDateChanged;
		}

		static void n_OnDateChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDateChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onDateChanged;
		/// <summary>
		/// Calls the Java onDateChanged; subclass overrides reach the Java version through base,
		/// which takes the non-virtual branch.
		/// </summary>
		[Register ("onDateChanged", "()V", "GetOnDateChangedHandler")]
		public virtual void OnDateChanged ()
		{
			if (id_onDateChanged == IntPtr.Zero)
				id_onDateChanged = JNIEnv.GetMethodID (class_ref, "onDateChanged", "()V");
			try {
				if (((object)this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onDateChanged);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDateChanged", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback for onScroll(AbsListView, int, int, int); the three ints are forwarded
		/// unchanged.
		/// </summary>
		static Delegate cb_onScroll_Landroid_widget_AbsListView_III;
#pragma warning disable 0169
		static Delegate GetOnScroll_Landroid_widget_AbsListView_IIIHandler ()
		{
			if (cb_onScroll_Landroid_widget_AbsListView_III == null)
				cb_onScroll_Landroid_widget_AbsListView_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnScroll_Landroid_widget_AbsListView_III);
			return cb_onScroll_Landroid_widget_AbsListView_III;
		}

		static void n_OnScroll_Landroid_widget_AbsListView_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the AbsListView argument without taking ownership of the caller's reference.
			global::Android.Widget.AbsListView p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AbsListView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// OnScroll is the IOnScrollListener member this class implements, so this is how Java
			// scroll events reach managed code.
			__this.OnScroll (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_onScroll_Landroid_widget_AbsListView_III;

		/// <summary>
		/// Callback for onScrollStateChanged(AbsListView, int), where the state arrives as a plain
		/// int.
		/// </summary>
		static Delegate cb_onScrollStateChanged_Landroid_widget_AbsListView_I;
#pragma warning disable 0169
		static Delegate GetOnScrollStateChanged_Landroid_widget_AbsListView_IHandler ()
		{
			if (cb_onScrollStateChanged_Landroid_widget_AbsListView_I == null)
				cb_onScrollStateChanged_Landroid_widget_AbsListView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnScrollStateChanged_Landroid_widget_AbsListView_I);
			return cb_onScrollStateChanged_Landroid_widget_AbsListView_I;
		}

		static void n_OnScrollStateChanged_Landroid_widget_AbsListView_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AbsListView p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AbsListView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The cast to ScrollState does no validation; an int outside the enum's named values
			// passes through as that number.
			global::Android.Widget.ScrollState p1 = (global::Android.Widget.ScrollState) native_p1;
			__this.OnScrollStateChanged (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_onScrollStateChanged_Landroid_widget_AbsListView_I;

		/// <summary>
		/// Callback for postSetSelection(int); the int position is passed on unchanged.
		/// </summary>
		static Delegate cb_postSetSelection_I;
#pragma warning disable 0169
		static Delegate GetPostSetSelection_IHandler ()
		{
			if (cb_postSetSelection_I == null)
				cb_postSetSelection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PostSetSelection_I);
			return cb_postSetSelection_I;
		}

		static void n_PostSetSelection_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostSetSelection (p0);
		}
#pragma warning restore 0169

		static IntPtr id_postSetSelection_I;

		/// <summary>
		/// Callback for refreshAdapter, letting a managed override run when Java calls it.
		/// </summary>
		static Delegate cb_refreshAdapter;
#pragma warning disable 0169
		static Delegate GetRefreshAdapterHandler ()
		{
			if (cb_refreshAdapter == null)
				cb_refreshAdapter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshAdapter);
			return cb_refreshAdapter;
		}

		static void n_RefreshAdapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshAdapter ();
		}
#pragma warning restore 0169

		static IntPtr id_refreshAdapter;
		/// <summary>
		/// Protected, so from managed code only subclasses can call it; an override receives Java
		/// calls through GetRefreshAdapterHandler.
		/// </summary>
		[Register ("refreshAdapter", "()V", "GetRefreshAdapterHandler")]
		protected virtual void RefreshAdapter ()
		{
			if (id_refreshAdapter == IntPtr.Zero)
				id_refreshAdapter = JNIEnv.GetMethodID (class_ref, "refreshAdapter", "()V");
			try {
				// Same dispatch rule as OnChange: virtual call for an exact type match, otherwise
				// a non-virtual call to the Java method.
				if (((object)this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_refreshAdapter);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "refreshAdapter", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback for setController, which takes one controller argument.
		/// </summary>
		static Delegate cb_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
#pragma warning disable 0169
		static Delegate GetSetController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler ()
		{
			if (cb_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ == null)
				cb_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_);
			return cb_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;
		}

		static void n_SetController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The controller is wrapped as ICalendarDatePickerController without taking ownership
			// of the JNI reference.
			global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetController (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setController_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		/// <summary>
		/// Callback for setMonthDisplayed(CalendarDay).
		/// </summary>
		static Delegate cb_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
#pragma warning disable 0169
		static Delegate GetSetMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler ()
		{
			if (cb_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == null)
				cb_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_);
			return cb_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
		}

		static void n_SetMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The CalendarDay argument is wrapped without ownership; the managed method sees the
			// same Java object the caller passed.
			global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay p0 = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMonthDisplayed (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setMonthDisplayed_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;

		/// <summary>
		/// Callback for setUpListView, letting a managed override run when Java calls it.
		/// </summary>
		static Delegate cb_setUpListView;
#pragma warning disable 0169
		static Delegate GetSetUpListViewHandler ()
		{
			if (cb_setUpListView == null)
				cb_setUpListView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUpListView);
			return cb_setUpListView;
		}

		static void n_SetUpListView (IntPtr jnienv, IntPtr native__this)
		{
			global::Torrovan.Com.Calendardatepicker.DayPickerView __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUpListView ();
		}
#pragma warning restore 0169

		static IntPtr id_setUpListView;
		/// <summary>
		/// A managed override can call base.SetUpListView to run the Java version, which the
		/// non-virtual branch below makes possible without recursion.
		/// </summary>
		[Register ("setUpListView", "()V", "GetSetUpListViewHandler")]
		protected virtual void SetUpListView ()
		{
			if (id_setUpListView == IntPtr.Zero)
				id_setUpListView = JNIEnv.GetMethodID (class_ref, "setUpListView", "()V");
			try {
				// An exact type match allows a virtual call; a subclass goes non-virtual to reach
				// the Java base method.
				if (((object)this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setUpListView);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUpListView", "()V"));
			} finally {
			}
		}

		[Register ("torrovan/com/calendardatepicker/DayPickerView$ScrollStateRunnable", DoNotGenerateAcw=true)]
		protected internal partial class ScrollStateRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable
		{
			/// <summary>
			/// Class handle for the inner class, kept apart from the outer class_ref so this type's
			/// members look methods up on the inner class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// Inner class names use a dollar sign in JNI, so the lookup name has to be
					// DayPickerView$ScrollStateRunnable.
					return JNIEnv.FindClass ("torrovan/com/calendardatepicker/DayPickerView$ScrollStateRunnable", ref java_class_handle);
				}
			}

			// In some cases the implementation Type is not the same as the Type loaded from java,
			// when that happens you need to override these, to link the Type and Java handle together
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			/// <summary>
			/// Compared with the runtime type in Run to pick virtual or non-virtual dispatch for
			/// this nested wrapper.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get {
					return typeof (global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable);
				}
			}

			/// <summary>
			/// Wraps an existing Java ScrollStateRunnable; transfer controls whether this wrapper
			/// owns javaReference.
			/// </summary>
			protected ScrollStateRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ltorrovan_com_calendardatepicker_DayPickerView_;

			/// <summary>
			/// Callback for Java doScrollStateChange(AbsListView, int); unlike the outer
			/// OnScrollStateChanged path, the int is not cast to ScrollState here.
			/// </summary>
			static Delegate cb_doScrollStateChange_Landroid_widget_AbsListView_I;
#pragma warning disable 0169
			static Delegate GetDoScrollStateChange_Landroid_widget_AbsListView_IHandler ()
			{
				if (cb_doScrollStateChange_Landroid_widget_AbsListView_I == null)
					cb_doScrollStateChange_Landroid_widget_AbsListView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_DoScrollStateChange_Landroid_widget_AbsListView_I);
				return cb_doScrollStateChange_Landroid_widget_AbsListView_I;
			}

			static void n_DoScrollStateChange_Landroid_widget_AbsListView_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				// The runnable itself is wrapped with DoNotTransfer, just like the outer view in
				// its callbacks.
				global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Widget.AbsListView p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AbsListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Forwards both arguments unchanged to the managed DoScrollStateChange on this
				// runnable.
				__this.DoScrollStateChange (p0, p1);
			}
#pragma warning restore 0169

			static IntPtr id_doScrollStateChange_Landroid_widget_AbsListView_I;
			/// <summary>
			/// Callback for run(), so a managed Run override executes when Java code invokes run().
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable __this = global::Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.DayPickerView.ScrollStateRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			/// <summary>
			/// Implements IRunnable.Run by calling the Java run(), with the same exact-type
			/// dispatch rule as the outer methods.
			/// </summary>
			[Register ("run", "()V", "GetRunHandler")]
			public virtual void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				try {
					if (((object)this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_run);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
				} finally {
				}
			}
		}

		/// <summary>
		/// JNI field ID caches for the properties above; zero means not yet looked up, and the
		/// first get or set fills it. Concurrent first calls may each do the lookup, but they store
		/// the same ID.
		/// </summary>
		static IntPtr mAdapter_jfieldId;
		static IntPtr mContext_jfieldId;
		static IntPtr mCurrentMonthDisplayed_jfieldId;
		static IntPtr mCurrentScrollState_jfieldId;
		/// <summary>
		/// Mirrors the Java DAYS_PER_WEEK named in Register; as a C# const its value is compiled
		/// into managed callers.
		/// </summary>
		[Register ("DAYS_PER_WEEK")]
		public const int DaysPerWeek = (int) 7;
		/// <summary>
		/// Protected constant mirroring GOTO_SCROLL_DURATION; changing the number here affects only
		/// managed readers, not the Java field.
		/// </summary>
		[Register ("GOTO_SCROLL_DURATION")]
		protected const int GotoScrollDuration = (int) 250;
		/// <summary>
		/// More field ID caches, each tied to the property of the same field name.
		/// </summary>
		static IntPtr mDaysPerWeek_jfieldId;
		static IntPtr mFirstDayOfWeek_jfieldId;
		static IntPtr mFriction_jfieldId;
		static IntPtr mHandler_jfieldId;
		static IntPtr mNumWeeks_jfieldId;
		static IntPtr mPrevMonthName_jfieldId;
		static IntPtr mPreviousScrollPosition_jfieldId;
		static IntPtr mPreviousScrollState_jfieldId;
		static IntPtr mScrollStateChangedRunnable_jfieldId;
		static IntPtr mSelectedDay_jfieldId;
		static IntPtr mShowWeekNumber_jfieldId;
		static IntPtr mTempDay_jfieldId;
		/// <summary>
		/// Public constant mirroring LIST_TOP_OFFSET; being a const, its value is fixed into any
		/// managed code that reads it.
		/// </summary>
		[Register ("LIST_TOP_OFFSET")]
		public const int ListTopOffset = (int) -1;

		/// <summary>
		/// Mirrors SCROLL_CHANGE_DELAY; protected, so only derived types can read it.
		/// </summary>
		[Register ("SCROLL_CHANGE_DELAY")]
		protected const int ScrollChangeDelay = (int) 40;
		/// <summary>
		/// Mirrors SCROLL_HYST_WEEKS; as with the other constants, editing it here leaves the Java
		/// value untouched.
		/// </summary>
		[Register ("SCROLL_HYST_WEEKS")]
		protected const int ScrollHystWeeks = (int) 2;

		/// <summary>
		/// Every concrete managed subclass must implement this. Java reaches it only through the
		/// callback registered above, passing the Context and controller as wrappers without
		/// ownership, and it receives the result as a new local reference.
		/// </summary>
		[Register("createMonthAdapter", "(Landroid/content/Context;Ltorrovan/com/calendardatepicker/CalendarDatePickerController;)Ltorrovan/com/calendardatepicker/MonthAdapter;", "GetCreateMonthAdapter_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_Handler")]
		public abstract MonthAdapter CreateMonthAdapter (global::Android.Content.Context p0, global::Torrovan.Com.Calendardatepicker.ICalendarDatePickerController p1);
	}
}

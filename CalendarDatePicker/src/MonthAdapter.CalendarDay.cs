/*
 * Wraps the Java CalendarDay nested type, so managed code can create a day and Java can call into
 * it. The parameterless constructor creates the Java peer. The static n_ entry points forward Java
 * calls to Set, SetDay and SetJulianDay on the managed side, and the Get...Handler methods create
 * those delegates once.
 */
using System;


using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker
{
	public partial class MonthAdapter
	{
		[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/MonthAdapter$CalendarDay", DoNotGenerateAcw=true)]
		public partial class CalendarDay : global::Java.Lang.Object
		{
			/// <summary>
			/// Class reference for the nested Java type, filled in by FindClass on first use. It is
			/// kept apart from MonthAdapter's because the nested type is a separate Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("torrovan/com/calendardatepicker/MonthAdapter$CalendarDay", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return MonthAdapter.CalendarDay.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MonthAdapter.CalendarDay); }
			}

			/// <summary>
			/// Wraps an existing Java CalendarDay; transfer decides who owns the reference.
			/// </summary>
			protected CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
			static Delegate GetSet_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_Handler ()
			{
				if (cb_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ == null)
					cb_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_);
				return cb_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;
			}

			/// <summary>
			/// Copies from another day through the managed Set. Both objects are wrapped without
			/// taking their JNI references from Java.
			/// </summary>
			static void n_Set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<MonthAdapter.CalendarDay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
				var p0 = Java.Lang.Object.GetObject<global::Torrovan.Com.Calendardatepicker.MonthAdapter.CalendarDay> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0);
			}

			static IntPtr id_set_Ltorrovan_com_calendardatepicker_MonthAdapter_CalendarDay_;

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public CalendarDay () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means a peer is already attached, so creation is skipped.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					
					// For a managed subclass, the Java instance is created from the subclass's own
					// registered Java type, so its overrides are reachable from Java. Construction
					// then finishes and the method returns early.
					if (GetType () != typeof (MonthAdapter.CalendarDay)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
						return;
					}
					// For exactly this type, the Java constructor ID is cached once and used to
					// start and finish the instance. TransferLocalRef lets SetHandle take over the
					// returned local reference.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor), 
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, 
							class_ref, id_ctor);
				} finally {
				}
			}

			static IntPtr id_ctor_III;

			static IntPtr id_ctor_Ljava_util_Calendar_;

			static IntPtr id_ctor_J;

			static IntPtr id_ctor;

			static Delegate cb_setDay_III;
			static Delegate GetSetDay_IIIHandler ()
			{
				if (cb_setDay_III == null)
					cb_setDay_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetDay_III);
				return cb_setDay_III;
			}

			/// <summary>
			/// The three ints from Java are passed unchanged to SetDay; no range checks happen
			/// here.
			/// </summary>
			static void n_SetDay_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				var __this = Java.Lang.Object.GetObject<MonthAdapter.CalendarDay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
				__this.SetDay (p0, p1, p2);
			}

			static IntPtr id_setDay_III;

			static Delegate cb_setJulianDay_I;
			static Delegate GetSetJulianDay_IHandler ()
			{
				if (cb_setJulianDay_I == null)
					cb_setJulianDay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetJulianDay_I);
				return cb_setJulianDay_I;
			}

			/// <summary>
			/// Forwards a Julian day number from Java to the managed SetJulianDay unchanged.
			/// </summary>
			static void n_SetJulianDay_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<MonthAdapter.CalendarDay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer); 
				__this.SetJulianDay (p0);
			}

			static IntPtr id_setJulianDay_I;
		}
	}
}

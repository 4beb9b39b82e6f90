/*
 * Binds a Java ListView subclass that is also an item-click listener and a date-changed listener,
 * together with its nested ArrayAdapter subclass. Managed calls look up a Java method ID once.
 * They use virtual dispatch for an exact YearPickerView and non-virtual dispatch to this class's
 * Java method for managed subclasses. Java calls arrive through static n_ methods, reached via the
 * handler getters named in Register attributes. These convert raw JNI handles to managed wrappers
 * and invoke the virtual managed member, so overrides run.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Torrovan.Com.Calendardatepicker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView']"
	[global::Android.Runtime.Register("torrovan/com/calendardatepicker/YearPickerView", DoNotGenerateAcw=true)]
	public partial class YearPickerView : global::Android.Widget.ListView, global::Android.Widget.AdapterView.IOnItemClickListener, global::Torrovan.Com.Calendardatepicker.IOnDateChangedListener
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView.YearAdapter']"
		[global::Android.Runtime.Register("torrovan/com/calendardatepicker/YearPickerView$YearAdapter", DoNotGenerateAcw=true)]
		public partial class YearAdapter : global::Android.Widget.ArrayAdapter {
			/// <summary>
			/// Class handle cache filled by the adapter's own class_ref.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Slot for the adapter constructor ID; the encoded name lists a YearPickerView, a
			/// Context, an int and a java.util.List.
			/// </summary>
			static IntPtr id_ctor_Ltorrovan_com_calendardatepicker_YearPickerView_Landroid_content_Context_ILjava_util_List_;

			/// <summary>
			/// Wraps an adapter object that already exists on the Java side.
			/// </summary>
			protected YearAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The inner Java class is named YearPickerView$YearAdapter, since JNI marks nested
			/// classes with $.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("torrovan/com/calendardatepicker/YearPickerView$YearAdapter", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the adapter's own Java class and managed type, so the virtual-or-not
			/// dispatch check works for adapter subclasses too.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (YearAdapter); }
			}

		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Slot for the constructor ID taking a Context and a CalendarDatePickerController, as the
		/// encoded name states.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ltorrovan_com_calendardatepicker_CalendarDatePickerController_;

		/// <summary>
		/// Wraps a view object that already exists on the Java side.
		/// </summary>
		protected YearPickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Looks up the outer Java class once and then reuses the cached handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/YearPickerView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in the member bodies below to choose between virtual and
		/// non-virtual Java calls.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (YearPickerView); }
		}
		/// <summary>
		/// The callback delegate is cached, so every request returns the same delegate object.
		/// </summary>
		static Delegate cb_getFirstPositionOffset;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on FirstPositionOffset; the runtime calls it to obtain
		/// the callback for the Java getter.
		/// </summary>
		static Delegate GetGetFirstPositionOffsetHandler ()
		{
			if (cb_getFirstPositionOffset == null)
				cb_getFirstPositionOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstPositionOffset);
			return cb_getFirstPositionOffset;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer of the Java object and reads its virtual
		/// property, so a subclass override supplies the value.
		/// </summary>
		static int n_GetFirstPositionOffset (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the Java caller.
			Torrovan.Com.Calendardatepicker.YearPickerView __this = global::Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.YearPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstPositionOffset;
		}
#pragma warning restore 0169

		static IntPtr id_getFirstPositionOffset;
		public virtual int FirstPositionOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='YearPickerView']/method[@name='getFirstPositionOffset' and count(parameter)=0]"
			[Register ("getFirstPositionOffset", "()I", "GetGetFirstPositionOffsetHandler")]
			get {
				if (id_getFirstPositionOffset == IntPtr.Zero)
					id_getFirstPositionOffset = JNIEnv.GetMethodID (class_ref, "getFirstPositionOffset", "()I");
				try {

					// An exact YearPickerView uses normal virtual dispatch. A subclass calls this
					// class's Java method non-virtually, because a virtual call could route back
					// into its own managed override and loop when that override calls base.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFirstPositionOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstPositionOffset", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_onDateChanged;
#pragma warning disable 0169
		static Delegate GetOnDateChangedHandler ()
		{
			if (cb_onDateChanged == null)
				cb_onDateChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDateChanged);
			return cb_onDateChanged;
		}

		/// <summary>
		/// Forwards a Java onDateChanged call to the managed virtual OnDateChanged.
		/// </summary>
		static void n_OnDateChanged (IntPtr jnienv, IntPtr native__this)
		{
			Torrovan.Com.Calendardatepicker.YearPickerView __this = global::Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.YearPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDateChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onDateChanged;
		// Metadata.xml XPath interface reference: path="/api/package[@name='torrovan.com.calendardatepicker']/interface[@name='OnDateChangedListener']/method[@name='onDateChanged' and count(parameter)=0]"
		[Register ("onDateChanged", "()V", "GetOnDateChangedHandler")]
		public virtual void OnDateChanged ()
		{
			// The ID is looked up once; the Java method takes no arguments and returns void.
			if (id_onDateChanged == IntPtr.Zero)
				id_onDateChanged = JNIEnv.GetMethodID (class_ref, "onDateChanged", "()V");
			try {

				// Uses the same exact-type check as FirstPositionOffset to choose between virtual
				// and non-virtual dispatch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onDateChanged);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDateChanged", "()V"));
			} finally {
			}
		}

		static Delegate cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
#pragma warning disable 0169
		/// <summary>
		/// Provides the item-click callback delegate, creating it on first request and caching it.
		/// </summary>
		static Delegate GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, long>) n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// Converts the AdapterView and clicked View handles to managed wrappers without taking
		/// ownership, and passes the int position and long id through unchanged.
		/// </summary>
		static void n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, long p3)
		{
			Torrovan.Com.Calendardatepicker.YearPickerView __this = global::Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.YearPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnItemClick (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static IntPtr id_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;

		static Delegate cb_postSetSelectionCentered_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the single-int callback, cached the same way as the others.
		/// </summary>
		static Delegate GetPostSetSelectionCentered_IHandler ()
		{
			if (cb_postSetSelectionCentered_I == null)
				cb_postSetSelectionCentered_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PostSetSelectionCentered_I);
			return cb_postSetSelectionCentered_I;
		}

		/// <summary>
		/// Forwards the int argument from Java to the managed PostSetSelectionCentered.
		/// </summary>
		static void n_PostSetSelectionCentered_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Torrovan.Com.Calendardatepicker.YearPickerView __this = global::Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.YearPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostSetSelectionCentered (p0);
		}
#pragma warning restore 0169

		static IntPtr id_postSetSelectionCentered_I;

		static Delegate cb_postSetSelectionFromTop_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the two-int callback; its delegate type adds a second int parameter.
		/// </summary>
		static Delegate GetPostSetSelectionFromTop_IIHandler ()
		{
			if (cb_postSetSelectionFromTop_II == null)
				cb_postSetSelectionFromTop_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_PostSetSelectionFromTop_II);
			return cb_postSetSelectionFromTop_II;
		}

		/// <summary>
		/// Passes both int arguments to the managed PostSetSelectionFromTop in their original
		/// order.
		/// </summary>
		static void n_PostSetSelectionFromTop_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			Torrovan.Com.Calendardatepicker.YearPickerView __this = global::Java.Lang.Object.GetObject<Torrovan.Com.Calendardatepicker.YearPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PostSetSelectionFromTop (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_postSetSelectionFromTop_II;
	}
}

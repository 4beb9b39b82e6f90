/*
 * Wraps a Java utility class of the date picker. It exposes its integer constants, a static
 * version check, an accessibility announcement helper, and a constructor for the Java object.
 * Class handles and method IDs are looked up on first use and kept in static fields, so later
 * calls skip the JNI lookup.
 */
using System;
using Android.Runtime;
using Android.Views;

namespace Torrovan.Com.Calendardatepicker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']"
	[global::Android.Runtime.Register("torrovan/com/calendardatepicker/Utils", DoNotGenerateAcw=true)]
	public partial class Utils : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/field[@name='FULL_ALPHA']"
		[Register ("FULL_ALPHA")]
		public const int FullAlpha = (int) 255;
		// Metadata.xml XPath field reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/field[@name='MONDAY_BEFORE_JULIAN_EPOCH']"
		[Register ("MONDAY_BEFORE_JULIAN_EPOCH")]
		public const int MondayBeforeJulianEpoch = (int) 2440585;
		// Metadata.xml XPath field reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/field[@name='PULSE_ANIMATOR_DURATION']"
		[Register ("PULSE_ANIMATOR_DURATION")]
		public const int PulseAnimatorDuration = (int) 544;
		// Metadata.xml XPath field reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/field[@name='SELECTED_ALPHA']"
		[Register ("SELECTED_ALPHA")]
		public const int SelectedAlpha = (int) 51;
		// Metadata.xml XPath field reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/field[@name='SELECTED_ALPHA_THEME_DARK']"
		[Register ("SELECTED_ALPHA_THEME_DARK")]
		public const int SelectedAlphaThemeDark = (int) 102;

		/// <summary>
		/// Cache slot that JNIEnv.FindClass fills on the first class_ref read and reuses
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Method ID of the no-argument Java constructor; it is needed only when a plain Utils, not
		/// a subclass, is created.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it takes over the
		/// given reference.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call passes a zero handle, so this body decides how the Java object is created.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound, so no second object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass's own runtime
				// type rather than from the Utils class.
				if (GetType () != typeof (Utils)) {
					// TransferLocalRef makes the wrapper own the new reference;
					// FinishCreateInstance then runs the ()V constructor on it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up once and reused for later plain constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Hides the base class_ref with new, so calls in this class resolve against
		/// torrovan/com/calendardatepicker/Utils.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/Utils", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the base wrapper which Java class and which managed type this
		/// binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Utils); }
		}
		static IntPtr id_isJellybeanOrLater;
		/// <summary>
		/// Calls the static Java method isJellybeanOrLater; ()Z means no arguments and a boolean
		/// result.
		/// </summary>
		public static bool IsJellybeanOrLater {
			// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/method[@name='isJellybeanOrLater' and count(parameter)=0]"
			[Register ("isJellybeanOrLater", "()Z", "GetIsJellybeanOrLaterHandler")]
			get {
				if (id_isJellybeanOrLater == IntPtr.Zero)
					id_isJellybeanOrLater = JNIEnv.GetStaticMethodID (class_ref, "isJellybeanOrLater", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isJellybeanOrLater);
				} finally {
				}
			}
		}

		static IntPtr id_getDaysInMonth_II;

		static IntPtr id_getJulianMondayFromWeeksSinceEpoch_I;

		static IntPtr id_getWeeksSinceEpochFromJulianDay_II;

		// Metadata.xml XPath method reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='Utils']/method[@name='tryAccessibilityAnnounce' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.lang.String']]"
		public static void TryAccessibilityAnnounce (global::Android.Views.View p0, string p1)
		{
			// A null string stays null; any other string is wrapped in a new Java String so it can
			// be passed as a CharSequence.
			global::Java.Lang.String jls_p1 = p1 == null ? null : new global::Java.Lang.String (p1);
			TryAccessibilityAnnounce (p0, (global::Java.Lang.ICharSequence) jls_p1);
			// The temporary Java String is disposed right after the call, which releases its Java
			// reference.
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}

		static IntPtr id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_;
	}
}

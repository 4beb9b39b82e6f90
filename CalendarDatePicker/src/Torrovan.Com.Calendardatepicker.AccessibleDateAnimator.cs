/*
 * Lets Java and C# share one view animator object. class_ref finds the Java class once and keeps
 * its handle. ThresholdClass and ThresholdType tell the runtime which Java class and which managed
 * type this binding stands for. When Java calls setDateMillis, the call comes back through the
 * handler delegate and n_SetDateMillis_J and reaches the managed SetDateMillis. The protected
 * handle constructor wraps a Java object that already exists and does not create a new one.
 */
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	/// <summary>
	/// <para>Simple vertical ViewAnimator that animates between old and new <c>android.view.accessibility.AccessibilityEvent#TYPE_WINDOW_STATE_CHANGED accessibility events</c> when a new date is set. </para>
	/// </summary>
	/// <java-name>
	/// torrovan/com/calendardatepicker/AccessibleDateAnimator
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/AccessibleDateAnimator", DoNotGenerateAcw=true)]
	public partial class AccessibleDateAnimator : global::Android.Widget.ViewAnimator {
		internal new static IntPtr java_class_handle;

		internal new static IntPtr class_ref {
			get {
				// FindClass only looks the class up while java_class_handle is zero and stores the
				// result there, so later reads reuse the cached handle.
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/AccessibleDateAnimator", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AccessibleDateAnimator); }
		}

		protected AccessibleDateAnimator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_setDateMillis_J;
		static IntPtr id_setDateMillis_J;

		static Delegate GetSetDateMillis_JHandler ()
		{
			// The delegate is built once and kept in a static field, so the same instance keeps
			// serving the Java native method for setDateMillis.
			if (cb_setDateMillis_J == null)
				cb_setDateMillis_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDateMillis_J);
			return cb_setDateMillis_J;
		}

		static void n_SetDateMillis_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer leaves the incoming reference with its caller. Calling the virtual
			// SetDateMillis on the peer lets a managed override handle a date set from Java.
			AccessibleDateAnimator __this = global::Java.Lang.Object.GetObject<AccessibleDateAnimator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDateMillis (p0);
		}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
	}
}

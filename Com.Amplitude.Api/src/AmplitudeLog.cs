/*
 * Wraps a Java logging class for .NET through JNI. The class reference comes from a cached handle,
 * and field and method IDs are resolved on first use and then kept. The static instance field and
 * the getLogger static method are both reached through that class reference, and each returned
 * Java reference is wrapped as a managed object.
 */
using System;
using Android.Runtime;

namespace Com.Amplitude.Api {
	[global::Android.Runtime.Register ("com/amplitude/api/AmplitudeLog", DoNotGenerateAcw=true)]
	public class AmplitudeLog : global::Java.Lang.Object {

		static IntPtr instance_jfieldId;

		[Register ("instance")]
		protected static global::Com.Amplitude.Api.AmplitudeLog Instance {
			get {
				if (instance_jfieldId == IntPtr.Zero)
					instance_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "instance", "Lcom/amplitude/api/AmplitudeLog;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, instance_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper, so this getter does
				// not release it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeLog> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (instance_jfieldId == IntPtr.Zero)
					instance_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "instance", "Lcom/amplitude/api/AmplitudeLog;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, instance_jfieldId, native_value);
				} finally {
					// The local handle made from value is deleted in finally, so it is freed even
					// if setting the field throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The cached handle is passed by ref, so the class lookup result is kept between
				// calls.
				return JNIEnv.FindClass ("com/amplitude/api/AmplitudeLog", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AmplitudeLog); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object, and transfer says who owns
		/// javaReference.
		/// </summary>
		protected AmplitudeLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getLogger;
		public static unsafe global::Com.Amplitude.Api.AmplitudeLog Logger {
			[Register ("getLogger", "()Lcom/amplitude/api/AmplitudeLog;", "GetGetLoggerHandler")]
			get {
				if (id_getLogger == IntPtr.Zero)
					id_getLogger = JNIEnv.GetStaticMethodID (class_ref, "getLogger", "()Lcom/amplitude/api/AmplitudeLog;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeLog> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLogger), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}

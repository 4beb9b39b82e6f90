/*
 * Gives managed code the library's build settings and wraps the Java BuildConfig class. The values
 * are C# constants, so the compiler copies them into every assembly that reads them. A change
 * therefore reaches callers only after those callers are rebuilt. The public constructor creates a
 * matching Java object and binds it to the new managed instance. The handle constructor wraps a
 * Java object that already exists.
 */
using System;
using Android.Runtime;

namespace Torrovan.Com.Calendardatepicker {
	/// <summary>
	/// <para>Automatically generated file. DO NOT MODIFY </para>
	/// </summary>
	/// <java-name>
	/// torrovan/com/calendardatepicker/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("torrovan/com/calendardatepicker/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		/// <java-name>
		/// APPLICATION_ID
		/// </java-name>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "torrovan.com.calendardatepicker";
		/// <java-name>
		/// BUILD_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// Resolved on first use and cached in java_class_handle. The constructor ID below
				// is looked up against this class.
				return JNIEnv.FindClass ("torrovan/com/calendardatepicker/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='torrovan.com.calendardatepicker']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java class, found from its
				// runtime type with the no-argument signature. The constructor ID cached below
				// belongs to BuildConfig alone, so it cannot serve a subclass.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and then reused. TransferLocalRef hands the
				// new local reference to this instance, which then owns it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <java-name>
		/// DEBUG
		/// </java-name>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		/// <java-name>
		/// FLAVOR
		/// </java-name>
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		/// <java-name>
		/// VERSION_CODE
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		/// <java-name>
		/// VERSION_NAME
		/// </java-name>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
	}
}

using System;
using Android.Runtime;

namespace Com.Amplitude.Api {
	[global::Android.Runtime.Register ("com/amplitude/api/Constants", DoNotGenerateAcw=true)]
	public partial class Constants : global::Java.Lang.Object {

		// The constant behind Java's (final) static Constants.AMP_OP_ADD
		[Register ("AMP_OP_ADD")]
		public const string AmpOpAdd = (string) "$add";

		// The constant behind Java's (final) static Constants.AMP_OP_SET
		[Register ("AMP_OP_SET")]
		public const string AmpOpSet = (string) "$set";

		// The constant behind Java's (final) static Constants.AMP_OP_SET_ONCE
		[Register ("AMP_OP_SET_ONCE")]
		public const string AmpOpSetOnce = (string) "$setOnce";

		// The constant behind Java's (final) static Constants.AMP_OP_UNSET
		[Register ("AMP_OP_UNSET")]
		public const string AmpOpUnset = (string) "$unset";

		// The constant behind Java's (final) static Constants.API_VERSION
		[Register ("API_VERSION")]
		public const int ApiVersion = (int) 2;

		// The constant behind Java's (final) static Constants.DATABASE_NAME
		[Register ("DATABASE_NAME")]
		public const string DatabaseName = (string) "com.amplitude.api";

		// The constant behind Java's (final) static Constants.DATABASE_VERSION
		[Register ("DATABASE_VERSION")]
		public const int DatabaseVersion = (int) 3;

		// The constant behind Java's (final) static Constants.EVENT_LOG_URL
		[Register ("EVENT_LOG_URL")]
		public const string EventLogUrl = (string) "https://api.amplitude.com/";

		// The constant behind Java's (final) static Constants.EVENT_MAX_COUNT
		[Register ("EVENT_MAX_COUNT")]
		public const int EventMaxCount = (int) 1000;

		// The constant behind Java's (final) static Constants.EVENT_REMOVE_BATCH_SIZE
		[Register ("EVENT_REMOVE_BATCH_SIZE")]
		public const int EventRemoveBatchSize = (int) 20;

		// The constant behind Java's (final) static Constants.EVENT_UPLOAD_MAX_BATCH_SIZE
		[Register ("EVENT_UPLOAD_MAX_BATCH_SIZE")]
		public const int EventUploadMaxBatchSize = (int) 100;

		// The constant behind Java's (final) static Constants.EVENT_UPLOAD_PERIOD_MILLIS
		[Register ("EVENT_UPLOAD_PERIOD_MILLIS")]
		public const long EventUploadPeriodMillis = (long) 30000L;

		// The constant behind Java's (final) static Constants.EVENT_UPLOAD_THRESHOLD
		[Register ("EVENT_UPLOAD_THRESHOLD")]
		public const int EventUploadThreshold = (int) 30;

		// The constant behind Java's (final) static Constants.IDENTIFY_EVENT
		[Register ("IDENTIFY_EVENT")]
		public const string IdentifyEvent = (string) "$identify";

		// The constant behind Java's (final) static Constants.LIBRARY
		[Register ("LIBRARY")]
		public const string Library = (string) "amplitude-android";

		// The constant behind Java's (final) static Constants.MAX_STRING_LENGTH
		[Register ("MAX_STRING_LENGTH")]
		public const int MaxStringLength = (int) 1024;

		// The constant behind Java's (final) static Constants.MIN_TIME_BETWEEN_SESSIONS_MILLIS
		[Register ("MIN_TIME_BETWEEN_SESSIONS_MILLIS")]
		public const long MinTimeBetweenSessionsMillis = (long) 300000L;

		// The constant behind Java's (final) static Constants.PACKAGE_NAME
		[Register ("PACKAGE_NAME")]
		public const string PackageName = (string) "com.amplitude.api";

		// The constant behind Java's (final) static Constants.PLATFORM
		[Register ("PLATFORM")]
		public const string Platform = (string) "Android";

		// The constant behind Java's (final) static Constants.PREFKEY_DEVICE_ID
		[Register ("PREFKEY_DEVICE_ID")]
		public const string PrefkeyDeviceId = (string) "com.amplitude.api.deviceId";

		// The constant behind Java's (final) static Constants.PREFKEY_LAST_EVENT_ID
		[Register ("PREFKEY_LAST_EVENT_ID")]
		public const string PrefkeyLastEventId = (string) "com.amplitude.api.lastEventId";

		// The constant behind Java's (final) static Constants.PREFKEY_LAST_EVENT_TIME
		[Register ("PREFKEY_LAST_EVENT_TIME")]
		public const string PrefkeyLastEventTime = (string) "com.amplitude.api.lastEventTime";

		// The constant behind Java's (final) static Constants.PREFKEY_LAST_IDENTIFY_ID
		[Register ("PREFKEY_LAST_IDENTIFY_ID")]
		public const string PrefkeyLastIdentifyId = (string) "com.amplitude.api.lastIdentifyId";

		// The constant behind Java's (final) static Constants.PREFKEY_OPT_OUT
		[Register ("PREFKEY_OPT_OUT")]
		public const string PrefkeyOptOut = (string) "com.amplitude.api.optOut";

		// The constant behind Java's (final) static Constants.PREFKEY_PREVIOUS_SESSION_ID
		[Register ("PREFKEY_PREVIOUS_SESSION_ID")]
		public const string PrefkeyPreviousSessionId = (string) "com.amplitude.api.previousSessionId";

		// The constant behind Java's (final) static Constants.PREFKEY_USER_ID
		[Register ("PREFKEY_USER_ID")]
		public const string PrefkeyUserId = (string) "com.amplitude.api.userId";

		// The constant behind Java's (final) static Constants.SESSION_TIMEOUT_MILLIS
		[Register ("SESSION_TIMEOUT_MILLIS")]
		public const long SessionTimeoutMillis = (long) 1800000L;

		// The constant behind Java's (final) static Constants.SHARED_PREFERENCES_NAME_PREFIX
		[Register ("SHARED_PREFERENCES_NAME_PREFIX")]
		public const string SharedPreferencesNamePrefix = (string) "com.amplitude.api";

		// The constant behind Java's (final) static Constants.VERSION
		[Register ("VERSION")]
		public const string Version = (string) "2.2.0";
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amplitude/api/Constants", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Constants); }
		}

		protected Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/class[@name='Constants']/constructor[@name='Constants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Constants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (Constants)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}

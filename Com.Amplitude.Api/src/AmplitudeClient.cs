// The binding of com.amplitude.api.AmplitudeClient, in the form of Amplitude.cs: the members the app calls.
using System;
using Android.Runtime;

namespace Com.Amplitude.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']"
    [global::Android.Runtime.Register ("com/amplitude/api/AmplitudeClient", DoNotGenerateAcw = true)]
    public class AmplitudeClient : global::Java.Lang.Object {
        /// <summary>
        /// Cached JNI class handle, filled by FindClass on the first use of class_ref. Every static
        /// and instance call below shares it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each method ID lookup and the static getInstance call resolve against this class
        /// reference, so it is obtained before any method ID is looked up.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/amplitude/api/AmplitudeClient", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
        /// binds, for the Java.Lang.Object base to compare against.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AmplitudeClient); }
        }

        /// <summary>
        /// Wraps an existing Java reference. The transfer value says how the wrapper treats
        /// ownership of that reference.
        /// </summary>
        protected AmplitudeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method IDs are looked up once, on the first call, and cached in static fields like this
        /// one. A zero value means the ID is not resolved yet.
        /// </summary>
        static IntPtr id_getInstance;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Amplitude.Api.AmplitudeClient Instance {
            // The JNI signature means no arguments and a return of the Java client object.
            [Register ("getInstance", "()Lcom/amplitude/api/AmplitudeClient;", "GetGetInstanceHandler")]
            get {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/amplitude/api/AmplitudeClient;");

                try {
                    // TransferLocalRef gives the wrapper ownership of the local reference returned
                    // by the static call, so no separate DeleteLocalRef is needed here.
                    return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeClient> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached ID for the one-argument enableForegroundTracking. The name mirrors its JNI
        /// signature.
        /// </summary>
        static IntPtr id_enableForegroundTracking_Landroid_app_Application_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='enableForegroundTracking' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
        [Register ("enableForegroundTracking", "(Landroid/app/Application;)Lcom/amplitude/api/AmplitudeClient;", "")]
        public unsafe global::Com.Amplitude.Api.AmplitudeClient EnableForegroundTracking (global::Android.App.Application app)
        {
            // The lookup happens on the first call only. Later calls reuse the stored ID.
            if (id_enableForegroundTracking_Landroid_app_Application_ == IntPtr.Zero)
                id_enableForegroundTracking_Landroid_app_Application_ = JNIEnv.GetMethodID (class_ref, "enableForegroundTracking", "(Landroid/app/Application;)Lcom/amplitude/api/AmplitudeClient;");
            try {
                // Arguments go into a stack buffer of JValue, one slot per Java parameter in
                // signature order. The managed Application is passed by its Java handle.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (app);
                // Wraps whatever client object the Java method returns, which lets a caller chain
                // further calls on the result.
                return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeClient> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_enableForegroundTracking_Landroid_app_Application_, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static IntPtr id_initialize_Landroid_content_Context_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;)Lcom/amplitude/api/AmplitudeClient;", "")]
        public unsafe global::Com.Amplitude.Api.AmplitudeClient Initialize (global::Android.Content.Context context, string apiKey)
        {
            if (id_initialize_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                id_initialize_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;Ljava/lang/String;)Lcom/amplitude/api/AmplitudeClient;");
            // The C# string becomes a new Java string local reference before the call. It has to
            // be freed afterwards.
            IntPtr native_apiKey = JNIEnv.NewString (apiKey);
            // The finally block frees the Java string even if the Java call throws.
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (context);
                // Slot order must match the signature, Context first and String second.
                __args [1] = new JValue (native_apiKey);
                return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeClient> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_initialize_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the reference here stops local references from building up when this is
                // called many times on one thread, since JNI local reference tables are limited.
                JNIEnv.DeleteLocalRef (native_apiKey);
            }
        }

        /// <summary>
        /// Each logEvent overload has its own ID field, because JNI method IDs are tied to a full
        /// signature.
        /// </summary>
        static IntPtr id_logEvent_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='logEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("logEvent", "(Ljava/lang/String;)V", "")]
        public unsafe void LogEvent (string eventType)
        {
            if (id_logEvent_Ljava_lang_String_ == IntPtr.Zero)
                id_logEvent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logEvent", "(Ljava/lang/String;)V");
            IntPtr native_eventType = JNIEnv.NewString (eventType);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_eventType);
                // A void call, so nothing comes back to wrap or release.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logEvent_Ljava_lang_String_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_eventType);
            }
        }

        /// <summary>
        /// ID for the overload that also takes a JSONObject of event properties.
        /// </summary>
        static IntPtr id_logEvent_Ljava_lang_String_Lorg_json_JSONObject_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='logEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
        [Register ("logEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
        public unsafe void LogEvent (string eventType, global::Org.Json.JSONObject eventProperties)
        {
            if (id_logEvent_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
                id_logEvent_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "logEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
            IntPtr native_eventType = JNIEnv.NewString (eventType);
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_eventType);
                // eventProperties is passed as its existing Java handle. Unlike the event type
                // string, no local reference is created or deleted for it.
                __args [1] = new JValue (eventProperties);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logEvent_Ljava_lang_String_Lorg_json_JSONObject_, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_eventType);
            }
        }

        static IntPtr id_logRevenue_Ljava_lang_String_ID;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='AmplitudeClient']/method[@name='logRevenue' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='double']]"
        [Register ("logRevenue", "(Ljava/lang/String;ID)V", "")]
        public unsafe void LogRevenue (string productId, int quantity, double price)
        {
            if (id_logRevenue_Ljava_lang_String_ID == IntPtr.Zero)
                id_logRevenue_Ljava_lang_String_ID = JNIEnv.GetMethodID (class_ref, "logRevenue", "(Ljava/lang/String;ID)V");
            IntPtr native_productId = JNIEnv.NewString (productId);
            try {
                // Three slots hold the product id reference, the quantity and the price in that
                // order. For example, ("sku", 2, 4.99) fills slot 0 with the new string reference,
                // slot 1 with 2 and slot 2 with 4.99.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_productId);
                __args [1] = new JValue (quantity);
                __args [2] = new JValue (price);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logRevenue_Ljava_lang_String_ID, __args);
            } finally {
                // Only the product id string needs freeing. The int and double are passed by
                // value.
                JNIEnv.DeleteLocalRef (native_productId);
            }
        }
    }
}

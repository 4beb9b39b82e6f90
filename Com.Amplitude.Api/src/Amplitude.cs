/*
 * Binds a Java class so C# code can create it and call its static members through JNI. The class
 * handle is looked up once through class_ref, and every member uses it. Each member also looks up
 * its own JNI method ID on first use, keeps it in a static field that starts as zero, and then
 * makes the call through JNIEnv. The two properties turn Java results into a managed string or an
 * AmplitudeClient wrapper. Nearly every other static member is a void, no-argument call that is
 * forwarded to the Java static method of the same name.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Amplitude.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']"
    [global::Android.Runtime.Register("com/amplitude/api/Amplitude", DoNotGenerateAcw = true)]
    public class Amplitude : global::Java.Lang.Object {
        /// <summary>
        /// Starts as zero and is passed by ref, so FindClass can store the class handle here and
        /// the later class_ref reads can reuse it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        /// <summary>
        /// Every method ID lookup and static call below goes through this, so the Java class must
        /// be loadable before any member is used.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/amplitude/api/Amplitude", ref java_class_handle);
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base the Java class that this binding maps to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// The managed type that goes with ThresholdClass, so a subclass still reports Amplitude
        /// here.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Amplitude); }
        }

        /// <summary>
        /// Wraps an existing Java reference instead of creating one, and transfer tells the base
        /// how to take ownership of that reference.
        /// </summary>
        protected Amplitude (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// The ID of the Java no-argument constructor, used only when the object being built is
        /// exactly Amplitude.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/constructor[@name='Amplitude' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Amplitude () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, a Java object is already attached, so the constructor
            // stops here instead of creating a second one.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass's own
            // registered Java type, using the "()V" no-argument constructor signature, rather than
            // from the base class.
            if (((object) this).GetType () != typeof (Amplitude)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // Creation is split into two steps, so the new handle is stored on this wrapper
                // before the Java constructor runs.
                JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                return;
            }

            // The constructor ID is looked up lazily, like the method IDs, and then reused for
            // every later direct Amplitude construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // SetHandle takes ownership of the local reference returned by StartCreateInstance.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// The getDeviceId method ID, which stays zero until DeviceId is first read.
        /// </summary>
        static IntPtr id_getDeviceId;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='getDeviceId' and count(parameter)=0]"
        [global::System.Obsolete(@"deprecated")]
        public static unsafe string DeviceId {
            [Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
            get {
                // A static method ID is looked up against class_ref with the exact JNI signature,
                // which takes no arguments and returns a String.
                if (id_getDeviceId == IntPtr.Zero)
                    id_getDeviceId = JNIEnv.GetStaticMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");

                try {
                    // TransferLocalRef lets GetString take over the local reference returned by
                    // the call while it converts the Java string into a managed string.
                    return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_getInstance;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Amplitude.Api.AmplitudeClient Instance {
            [Register ("getInstance", "()Lcom/amplitude/api/AmplitudeClient;", "GetGetInstanceHandler")]
            get {
                // Same pattern as DeviceId, except that the signature's return type is the
                // AmplitudeClient class.
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/amplitude/api/AmplitudeClient;");

                try {
                    // GetObject gives back a managed AmplitudeClient wrapper for the returned Java
                    // object and takes ownership of the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Amplitude.Api.AmplitudeClient> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static IntPtr id_disableLocationListening;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='disableLocationListening' and count(parameter)=0]"
        [Register ("disableLocationListening", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void DisableLocationListening ()
        {
            // The method ID is resolved on the first call only, and the following call passes no
            // arguments and ignores no result, since the Java method is void.
            if (id_disableLocationListening == IntPtr.Zero)
                id_disableLocationListening = JNIEnv.GetStaticMethodID (class_ref, "disableLocationListening", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_disableLocationListening);
            } finally {
            }
        }

        static IntPtr id_enableLocationListening;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='enableLocationListening' and count(parameter)=0]"
        [Register ("enableLocationListening", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void EnableLocationListening ()
        {
            // Same as DisableLocationListening but for the enabling method, and the two each keep
            // their own cached ID.
            if (id_enableLocationListening == IntPtr.Zero)
                id_enableLocationListening = JNIEnv.GetStaticMethodID (class_ref, "enableLocationListening", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_enableLocationListening);
            } finally {
            }
        }

        static IntPtr id_enableNewDeviceIdPerInstall_Z;

        static IntPtr id_endSession;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='endSession' and count(parameter)=0]"
        [Register ("endSession", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void EndSession ()
        {
            // Looks up the ID on the first EndSession call, then forwards the call directly to the
            // Java static method.
            if (id_endSession == IntPtr.Zero)
                id_endSession = JNIEnv.GetStaticMethodID (class_ref, "endSession", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_endSession);
            } finally {
            }
        }

        static IntPtr id_initialize_Landroid_content_Context_Ljava_lang_String_;

        static IntPtr id_initialize_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;

        static IntPtr id_logEvent_Ljava_lang_String_;

        static IntPtr id_logEvent_Ljava_lang_String_Lorg_json_JSONObject_;

        static IntPtr id_logRevenue_D;

        static IntPtr id_logRevenue_Ljava_lang_String_ID;

        static IntPtr id_logRevenue_Ljava_lang_String_IDLjava_lang_String_Ljava_lang_String_;

        static IntPtr id_setOptOut_Z;

        static IntPtr id_setSessionTimeoutMillis_J;

        static IntPtr id_setUserId_Ljava_lang_String_;

        static IntPtr id_setUserProperties_Lorg_json_JSONObject_;

        static IntPtr id_setUserProperties_Lorg_json_JSONObject_Z;

        static IntPtr id_startSession;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='startSession' and count(parameter)=0]"
        [Register ("startSession", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void StartSession ()
        {
            // Looks up and caches the startSession ID, and every call after the first goes
            // straight to the cached ID.
            if (id_startSession == IntPtr.Zero)
                id_startSession = JNIEnv.GetStaticMethodID (class_ref, "startSession", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_startSession);
            } finally {
            }
        }

        static IntPtr id_uploadEvents;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='uploadEvents' and count(parameter)=0]"
        [Register ("uploadEvents", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void UploadEvents ()
        {
            // Has the same lazy lookup as the other void members, and each call reaches Java
            // through CallStaticVoidMethod on class_ref.
            if (id_uploadEvents == IntPtr.Zero)
                id_uploadEvents = JNIEnv.GetStaticMethodID (class_ref, "uploadEvents", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_uploadEvents);
            } finally {
            }
        }

        static IntPtr id_useAdvertisingIdForDeviceId;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.amplitude.api']/class[@name='Amplitude']/method[@name='useAdvertisingIdForDeviceId' and count(parameter)=0]"
        [Register ("useAdvertisingIdForDeviceId", "()V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void UseAdvertisingIdForDeviceId ()
        {
            // Resolves useAdvertisingIdForDeviceId on first use, then calls it statically with no
            // arguments.
            if (id_useAdvertisingIdForDeviceId == IntPtr.Zero)
                id_useAdvertisingIdForDeviceId = JNIEnv.GetStaticMethodID (class_ref, "useAdvertisingIdForDeviceId", "()V");
            try {
                        JNIEnv.CallStaticVoidMethod (class_ref, id_useAdvertisingIdForDeviceId);
            } finally {
            }
        }

    }
}

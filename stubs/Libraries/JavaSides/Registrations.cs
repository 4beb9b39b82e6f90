// Stand-in wiring of the bound Java libraries: their Java sides join the JNI stand-in when this assembly loads.
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace JavaSides
{
    internal static class Registrations
    {
#pragma warning disable CA2255 // registering with the JNI stand-in on load is what this library does
        [ModuleInitializer]
        internal static void Register()
        {
            var amplitude = new AmplitudeClass();
            JNIEnv.RegisterJavaClass("com/amplitude/api/Amplitude", amplitude);
            JNIEnv.RegisterJavaClass("com/amplitude/api/AmplitudeClient", amplitude);
            JNIEnv.RegisterJavaClass("torrovan/com/calendardatepicker/CalendarDatePickerDialog", new CalendarDatePickerDialogClass());
        }
#pragma warning restore CA2255
    }
}

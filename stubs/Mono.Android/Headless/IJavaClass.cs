// Stand-in of Android: the Java side of a bound Java class, which stubs/Libraries registers with
// JNIEnv.RegisterJavaClass. Arguments and results are plain .NET values: int, long, bool, float,
// double, string, the Java side's own objects, or managed Java.Lang.Objects the app handed over.
namespace Android.Headless
{
    public interface IJavaClass
    {
        // Makes a new Java object of this class through the constructor with the given JNI signature.
        object New(string signature, object[] args);

        // Calls a method by name and JNI signature; self is null for a static method.
        object Call(object self, string name, string signature, object[] args);

        // Reads a field; self is null for a static field.
        object GetField(object self, string name);

        // Writes a field; self is null for a static field.
        void SetField(object self, string name, object value);
    }
}

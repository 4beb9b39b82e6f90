// Stand-in of Android (Mono.Android): java.lang.Cloneable (a marker).
using Android.Runtime;

namespace Java.Lang
{
    public interface ICloneable : IJavaObject
    {
    }
}

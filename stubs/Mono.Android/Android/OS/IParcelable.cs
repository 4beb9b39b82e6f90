// Stand-in of Android (Mono.Android): android.os.Parcelable; a headless Bundle keeps the object itself.
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject
    {
    }
}

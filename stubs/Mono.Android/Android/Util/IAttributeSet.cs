// Stand-in of Android (Mono.Android): the attributes a view is inflated with (the inflater implements it).
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}

// Stand-in of Android (Mono.Android): java.lang.CharSequence; ToString gives its text.
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
    }
}

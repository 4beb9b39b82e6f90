// Stand-in of Android (Mono.Android): java.lang.reflect.AccessibleObject.
namespace Java.Lang.Reflect
{
    public class AccessibleObject : Object
    {
        public bool Accessible { get; set; }
    }
}

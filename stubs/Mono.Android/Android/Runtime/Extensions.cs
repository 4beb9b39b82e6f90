// Stand-in of Android (Mono.Android): JavaCast, the cast between Java interfaces of one object.
namespace Android.Runtime
{
    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return instance as TResult ?? JNIEnv.GetObject<TResult>(instance?.Handle ?? System.IntPtr.Zero);
        }
    }
}

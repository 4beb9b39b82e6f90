// Stand-in of Android (Mono.Android): names one class of an app.
namespace Android.Content
{
    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, string className)
        {
            ClassName = className;
        }

        internal ComponentName(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }
    }
}

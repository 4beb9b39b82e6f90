// Stand-in of Android (Mono.Android): builds view trees from the app's Resources/layout/*.xml.
using Android.Content;
using Android.Headless;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            // Android returns the context's inflater service; here each call makes a new inflater.
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return From(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return LayoutBuilder.Inflate(Context, resource, root, attachToRoot);
        }
    }
}

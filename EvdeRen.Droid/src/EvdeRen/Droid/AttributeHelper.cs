using Android.Content;
using Android.Util;

namespace EvdeRen.Droid
{
    public static class AttributeHelper
    {
        // The drawable a theme attribute (e.g. Resource.Attribute.ic_profile) points to in the context's theme.
        public static int GetDrawableIdFromAttribute(Context context, int attrResId)
        {
            var typedValue = new TypedValue();
            context.Theme.ResolveAttribute(attrResId, typedValue, true);
            return typedValue.ResourceId;
        }
    }
}

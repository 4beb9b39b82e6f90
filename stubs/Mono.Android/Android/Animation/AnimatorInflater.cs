// Stand-in of Android (Mono.Android): reads animators from the app's Resources/animator/*.xml (set, objectAnimator).
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Headless;

namespace Android.Animation
{
    /// <summary>
    /// Reads only float values and plays every set together, ignoring ordering and duration, which
    /// real Android honours.
    /// </summary>
    public class AnimatorInflater : Java.Lang.Object
    {
        public static Animator LoadAnimator(Context context, int id)
        {
            return Read(context, ResourceMap.Load("animator", id).Root);
        }

        private static Animator Read(Context context, XElement element)
        {
            if (element.Name.LocalName == "set")
            {
                var set = new AnimatorSet();
                set.PlayTogether(element.Elements().Select(e => Read(context, e)).ToArray());
                return set;
            }
            var a = new LayoutAttributes(context, element);
            var to = a.Float("valueTo", 0);
            var values = a.Get("valueFrom") == null ? new[] { to } : new[] { a.Float("valueFrom", 0), to };
            return a.Get("propertyName") == null ? ValueAnimator.OfFloat(values) : ObjectAnimator.OfFloat(null, a.Get("propertyName"), values);
        }
    }
}

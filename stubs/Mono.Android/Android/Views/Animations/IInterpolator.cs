// Stand-in of Android (Mono.Android): a view-animation interpolator.
using Android.Animation;

namespace Android.Views.Animations
{
    public interface IInterpolator : ITimeInterpolator
    {
    }
}

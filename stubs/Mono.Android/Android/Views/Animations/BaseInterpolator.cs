// Stand-in of Android (Mono.Android): the base of the platform's interpolators.
namespace Android.Views.Animations
{
    public abstract class BaseInterpolator : Java.Lang.Object, IInterpolator
    {
        public abstract float GetInterpolation(float input);
    }
}

// Stand-in of Android (Mono.Android): progress that starts slowly and speeds up.
namespace Android.Views.Animations
{
    public class AccelerateInterpolator : BaseInterpolator
    {
        public override float GetInterpolation(float input)
        {
            return input * input;
        }
    }
}

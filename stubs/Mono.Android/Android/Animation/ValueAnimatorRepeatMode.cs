// Stand-in of Android (Mono.Android): animator repeat modes.
namespace Android.Animation
{
    public enum ValueAnimatorRepeatMode
    {
        Restart = 1,
        Reverse = 2
    }
}

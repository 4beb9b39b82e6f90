// Stand-in of Android (Mono.Android): maps elapsed animation fraction to progress.
namespace Android.Animation
{
    public interface ITimeInterpolator
    {
        float GetInterpolation(float input);
    }
}

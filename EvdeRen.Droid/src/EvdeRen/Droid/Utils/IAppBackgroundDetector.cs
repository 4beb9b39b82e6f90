/*
 * Lifecycle hooks, OnResume and OnPause, alongside an AppWasInBackground flag.
 */
namespace EvdeRen.Droid.Utils
{
    public interface IAppBackgroundDetector
    {
        bool AppWasInBackground { get; }
        void OnResume();
        void OnPause();
    }
}

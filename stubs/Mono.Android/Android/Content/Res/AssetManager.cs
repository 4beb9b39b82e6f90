// Stand-in of Android (Mono.Android): the app's assets (Assets/ beside the app); none are needed to run.
namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
    }
}

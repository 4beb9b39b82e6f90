namespace EvdeRen.Droid.Social.Facebook
{
    // Who may see what the app posts to Facebook (also written in IFacebookUtils.cs, which stays out of the build).
    public enum DefaultAudience
    {
        None,
        OnlyMe,
        Friends,
        Everyone
    }
}

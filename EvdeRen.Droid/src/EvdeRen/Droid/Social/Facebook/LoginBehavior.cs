/*
 * Facebook login modes: native with fallback (0), native only, web only.
 */
namespace EvdeRen.Droid.Social.Facebook
{
    public enum LoginBehavior
    {
        NATIVE_WITH_FALLBACK,

        NATIVE_ONLY,

        WEB_ONLY
    }
}

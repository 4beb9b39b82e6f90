// Stand-in of Android (Mono.Android): java.lang.Math.
namespace Java.Lang
{
    public static class Math
    {
    }
}

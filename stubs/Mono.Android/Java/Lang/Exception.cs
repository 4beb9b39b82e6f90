// Stand-in of Android (Mono.Android): java.lang.Exception.
namespace Java.Lang
{
    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }
}

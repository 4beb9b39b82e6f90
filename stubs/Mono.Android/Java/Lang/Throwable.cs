// Stand-in of Android (Mono.Android): java.lang.Throwable as a .NET exception.
namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }
}

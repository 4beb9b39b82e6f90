// Stand-in of Android (Mono.Android): an account on the phone.
namespace Android.Accounts
{
    public class Account : Java.Lang.Object
    {
        public string Name { get; }
    }
}

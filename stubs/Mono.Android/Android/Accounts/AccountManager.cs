// Stand-in of Android (Mono.Android): the phone's accounts; a fresh headless phone has none signed in.
using Android.Content;

namespace Android.Accounts
{
    public class AccountManager : Java.Lang.Object
    {
        private static readonly AccountManager manager = new AccountManager();

        public static AccountManager Get(Context context)
        {
            return manager;
        }

        public Account[] GetAccountsByType(string type)
        {
            return new Account[0];
        }
    }
}

// Stand-in of GCM's instance ID: one token per install, kept in the app's preferences.
using System;
using Android.Content;
using Android.OS;

namespace Android.Gms.Gcm.Iid
{
    /// <summary>
    /// Makes random GUID tokens, stored per entity and scope, where the real GetToken fetches them
    /// from Google's servers.
    /// </summary>
    public class InstanceID
    {
        private readonly ISharedPreferences preferences;

        private InstanceID(Context context)
        {
            preferences = context.GetSharedPreferences("com.google.android.gms.iid", FileCreationMode.Private);
        }

        public static InstanceID GetInstance(Context context)
        {
            return new InstanceID(context);
        }

        public string GetToken(string authorizedEntity, string scope, Bundle options)
        {
            var key = authorizedEntity + "|" + scope;
            var token = preferences.GetString(key, null);
            if (token == null)
            {
                token = Guid.NewGuid().ToString("N");
                preferences.Edit().PutString(key, token).Commit();
            }
            return token;
        }
    }
}

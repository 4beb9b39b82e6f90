/*
 * Holds the fixed keys, URLs and package names for signing in through the two social networks.
 * These include the intent extras and response keys for VK app and web login, the Facebook OAuth
 * dialog and proxy-auth parameters, and package lists per network. The Facebook and VK utility
 * classes build intents and URLs from these values, and the web view clients compare loaded URLs
 * against the redirect and cancel constants. A changed value must therefore still match on both
 * the sending and the parsing side.
 */
namespace EvdeRen.Droid.Social
{
    public static class SocialStrings
    {
        /**
         * Vkontakte OAuth parameters are the same on all android apps
         * They also can be used to talk with vkontakte web app, even desctop app
         * Documentation see http://vk.com/dev/auth_sites 
        */
        public const string VkExtraClientId = "client_id";
        /// <summary>
        /// VkUtils uses this, under this exact name, as the extra key for the requested permission
        /// list.
        /// </summary>
        public const string VkExtraScrope = "scope";
        public const string VkExtraApiVersion = "version";
        public const string VkExtraRevoke = "revoke";
        /// <summary>
        /// Action of the intent that VkWebViewClient builds to carry web-login results back into
        /// VkServiceActivity.
        /// </summary>
        public const string VkResultIntentName = "com.vk.auth-token";
        public const string VkExtraTokenData = "extra-token-data";
        public const string VkExtraValidationRequest = "extra-validation-request";
        /// <summary>
        /// VkWebViewClient treats any URL starting with this, ignoring case, as the end of web
        /// login and reads the token from its fragment.
        /// </summary>
        public const string VkRedirectUrl = "https://oauth.vk.com/blank.html";
        public const string VkError = "error";
        public const string VkCancel = "cancel";
        /// <summary>
        /// VkWebViewClient reads these keys from the redirect fragment, and VkUtils reads the token
        /// and lifetime back from the result intent's extras.
        /// </summary>
        public const string VkResponseAccessToken = "access_token";
        public const string VkResponseExpiresIn = "expires_in";
        public const string VkResponseUserId = "user_id";
        public const string VkResponseHttpsRequired = "https_required";

        //Vkontakte application authorization constants
        public const string VkAppPackageName = "com.vkontakte.android";
        public const string VkAppAuthAction = "com.vkontakte.android.action.SDK_AUTH";

        //Facebook oauth dialog url constants	    
        public const string FbPrefixUrl = "https://m.facebook.com/v2.5/dialog/oauth";
        /// <summary>
        /// Facebook web login ends when the page is sent to a URL with this prefix;
        /// FacebookWebViewClient parses that URL instead of loading it.
        /// </summary>
        public const string FbRedirectUrl = "fbconnect://success";
        public const string FbCancelUri = "fbconnect://cancel";
        /// <summary>
        /// Any URL containing this text is left to load inside the web view instead of going to a
        /// browser.
        /// </summary>
        public const string FbDisplayTouch = "touch";

        // Facebook web-based auth results
        public const string FbAccessTokenKey = "access_token";
        public const string FbExpiresInKey = "expires_in";
        public const string FbDeniedScopesKey = "denied_scopes";
        public const string FbGrantedScopesKey = "granted_scopes";
        public const string FbSignedRequestKey = "signed_request";

        // Graph api method path
        public const string FbAuthRequestKey = "request";

        //Possible audience values
        public const string FbAudienceMe = "only_me";
        public const string FbAudienceFriends = "friends";
        public const string FbAudienceEveryone = "everyone";

        //Constants related to login via Facebook application
        public const string FbProxyAuthActivity = "com.facebook.katana.ProxyAuth";
        public const string FbProxyAuthPermissionKey = "scope";
        public const string FbProxyAuthAppIdKey = "client_id";
        public const string FbProxyAuthE2EKey = "e2e";

        public const string FbDialogParamResponseType = "response_type";
        public const string FbDialogResponseTypeTokenAndSignedRequest = "token,signed_request";
        public const string FbDialogParamReturnScopes = "return_scopes";
        public const string FbDialogReturnScopesTrue = "true";

        public const string FbDialogParamDefaultAudience = "default_audience";
        public const string FbDialogParamLegacyOverride = "legacy_override";
        /// <summary>
        /// Matches the version segment already written into FbPrefixUrl.
        /// </summary>
        public const string FbDialogGraphApiVersion = "v2.5";

        public const string FbDialogParamAuthType = "auth_type";
        public const string FbDialogRerequestAuthType = "rerequest";

        /// <summary>
        /// These are public mutable arrays, so changing an entry changes it for every caller;
        /// FacebookUtils takes only the first three Facebook entries.
        /// </summary>
        public static string[] TwitterApps = new[]
        {
            "com.twitter.android",
            "com.twidroid",
            "com.handmark.tweetcaster",
            "com.thedeck.android"
        };

        public static string[] FacebookApps = new[]
        {
            "com.facebook.katana",
            "com.facebook.orca",
            "com.facebook.wakizashi",
            "com.facebook.lite"
        };

        public static string[] VkApps = new[] { VkAppPackageName };
    }
}

/*
 * Runs the VK sign-in flow. Authenticate stores the completion callback and opens the
 * authorization URL through the helper. The redirect reply later arrives through
 * TryParseAuthenticationRespone, which validates it, reads the token and lifetime, saves them to
 * the accounts storage and raises the stored callback. Account reads the saved VK account back
 * from storage, so it reflects the latest successful parse.
 */
using System;
using EvdeRen.Data.Common;
using EvdeRen.Logic;

namespace Logic.Socials
{
    public class VkAuthenticator : IVkAuthenticator
    {
        readonly ISocialAccountsStorage _accountsStorage;
        readonly IVkAuthenticatorHelper _helper;
        readonly ILogger _logger;
        readonly IAuthenticationResponeParser _parser;
        private const string _appId = "YOUR_VK_APP_ID";
        private const string _scope = "wall,photos";
        private const string _display = "mobile";
        private const string _apiVersion = "5.40";
        private const string _sdkVersion = "1.37";
        private const string _responseType = "token";
         
        /// <summary>
        /// Set by Authenticate and raised by the parse method, so Authenticate must run first for
        /// the callback to fire; a later Authenticate replaces the stored callback.
        /// </summary>
        Action<bool> _authenticateCompleted;

        public VkAuthenticator(ISocialAccountsStorage accountsStorage, IVkAuthenticatorHelper helper, IAuthenticationResponeParser parser, ILogger logger)
        {
            _accountsStorage = accountsStorage;
            _logger = logger;
            _parser = parser;
            _helper = helper;
        }

        #region ISocialAuthenticator impleemtation

        public SocialAccount Account
        {
            get { return _accountsStorage.Get(SocialServiceType.Vk); }
        }

        public void Authenticate(Action<bool> onComplete)
        {
            _authenticateCompleted = onComplete;
            var url = GetAuthUrl();
            _helper.OpenUrl(url);
        }

        /// <summary>
        /// Parses the authentication respone.
        /// </summary>
        /// <returns><c>true</c>, if token was read, <c>false</c> otherwise.</returns>
        /// <param name="response">Response.</param>
        public virtual bool TryParseAuthenticationRespone(string response)
        {
            try
            {
                // An invalid reply returns false without raising the callback.
                if (!_helper.ValidateAuthenticationRespone(response))
                    return false;

                // Parameters are read after the "#" because a token response type returns them in
                // the redirect URL's fragment.
                var dict = _parser.GetParameters(response, "#");
                // expires_in is in seconds. A non-numeric value throws, and the catch turns that
                // into a false result and a false callback.
                var expiresIn = int.Parse(dict["expires_in"]);
                _accountsStorage.Save(SocialServiceType.Vk, dict["access_token"], expiresIn);
                _authenticateCompleted.SafeRaise(true);
            }
            catch (Exception ex)
            {
                _logger.Report(ex, "VK authentication");
                _authenticateCompleted.SafeRaise(false);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Joins the helper's prefix and redirect URL with the fixed client id, scope, display, API
        /// version, response type and SDK version; the values are inserted without encoding.
        /// </summary>
        protected string GetAuthUrl()
        {
            return string.Format(
                "{0}?client_id={1}&scope={2}&redirect_uri={3}&display={4}&v={5}&response_type={6}&sdk_version={7}",
                _helper.GetAuthUrlPrefix(), _appId, _scope, _helper.GetRedirectionUrl(), _display, _apiVersion, _responseType, _sdkVersion
            );
        }
    }
}

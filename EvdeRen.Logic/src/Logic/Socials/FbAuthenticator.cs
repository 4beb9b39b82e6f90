/*
 * Signs the user in to Facebook with an authorization code. Authenticate stores the caller's
 * callback and opens the login URL through the helper. When the redirect arrives,
 * TryParseAuthenticationRespone validates it, reads the "code" parameter, exchanges the code for
 * an access token over HTTP, saves the token and its lifetime, and reports the outcome to the
 * stored callback. Account reads back whatever the storage holds for Facebook.
 */
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using EvdeRen.Logic.Serialization;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;

namespace Logic.Socials
{
    public class FbAuthenticator : IFbAuthenticator
    {
        /// <summary>
        /// Maps the JSON fields access_token and expires_in of the token exchange reply; ExpiresIn
        /// stays a string until it is parsed later.
        /// </summary>
        private class ExchangingResult
        {
            [JsonProperty("access_token")]
            public string AccessToken { get; set; }
            [JsonProperty("expires_in")]
            public string ExpiresIn { get; set; }
        }

        private readonly ISocialAccountsStorage _accountsStorage;
        private readonly IJsonSerializer _jsonSerializer;
        private readonly IFbAuthenticatorHelper _helper;
        private readonly IAuthenticationResponeParser _parser;
        private readonly ILogger _logger;

        private const string _appId = "YOUR_FACEBOOK_APP_ID";
        private const string _appSecret = "YOUR_FACEBOOK_APP_SECRET";
        private const string _scope = "publish_actions";
        private const string _responseType = "code";

        /// <summary>
        /// Set by Authenticate and invoked by TryParseAuthenticationRespone, so Authenticate must
        /// run first; calling Authenticate again replaces the earlier callback.
        /// </summary>
        private Action<bool> _authenticateCompleted;

        public FbAuthenticator(ISocialAccountsStorage accountsStorage, IJsonSerializer jsonSerializer, IFbAuthenticatorHelper helper, 
            IAuthenticationResponeParser parser, ILogger logger)
        {
            _accountsStorage = accountsStorage;
            _jsonSerializer = jsonSerializer;
            _helper = helper;
            _parser = parser;
            _logger = logger;
        }
        #region ISocialAuthenticator members
        public SocialAccount Account
        {
            get
            {
                return _accountsStorage.Get(SocialServiceType.Facebook);
            }
        }
        #endregion

        protected virtual string Prefix { get { return "https://m.facebook.com/dialog/oauth/"; } }

        public void Authenticate(Action<bool> onComplete)
        {
            _authenticateCompleted = onComplete;
            var url = GetAuthUrl();
            _helper.OpenUrl(url);
        }

        /// <summary>
        /// A response that fails validation returns false without logging or calling the callback.
        /// Any exception along the way, such as a missing code, a failed download or a non-numeric
        /// lifetime, is logged and reported as false.
        /// </summary>
        public virtual bool TryParseAuthenticationRespone(string response)
        {
            try
            {
                var validationResult = _helper.ValidateAuthenticationRespone(response);
                if (!validationResult) return false;
                var parameters = _parser.GetParameters(response, "?");
                // The indexer throws when the redirect has no "code" parameter; the catch below
                // handles it.
                var code = parameters[_responseType];
                var exchangingResult = ExchangingCodeForAnAccessToken(code);
                // Throws on a null or non-numeric value, which the catch turns into a failed
                // sign-in.
                var expiresIn = int.Parse(exchangingResult.ExpiresIn);
                _accountsStorage.Save(SocialServiceType.Facebook, exchangingResult.AccessToken, expiresIn);
                _authenticateCompleted(true);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Report(ex, "FB authentication");
                _authenticateCompleted(false);
                return false;
            }
            
        }

        private ExchangingResult ExchangingCodeForAnAccessToken(string code)
        {
            var url = GetExchangeUrl(code);
            // The download is synchronous and blocks the caller until the reply arrives; the
            // client is disposed afterwards.
            using (var client = new WebClient())
            {
                var data = client.DownloadData(url);
                var exchangingResult = Encoding.UTF8.GetString(data);
                var result = _jsonSerializer.DeserializeObject<ExchangingResult>(exchangingResult);
                return result;
            }
        }

        protected string GetAuthUrl()
        {
            // response_type is "code", so the redirect carries the "code" parameter that
            // TryParseAuthenticationRespone looks up.
            return string.Format("{0}?client_id={1}&redirect_uri={2}&scope={3}&response_type={4}",
                _helper.GetAuthUrlPrefix(), _appId, _helper.GetRedirectionUrl(), _scope, _responseType);
        }

        protected string GetExchangeUrl(string code)
        {
            // Uses the same redirect URI as the login URL, because OAuth requires the exchange to
            // repeat the URI used when requesting the code.
            return string.Format("https://graph.facebook.com/v2.3/oauth/access_token?client_id={0}&redirect_uri={1}&client_secret={2}&code={3}",
                _appId, _helper.GetRedirectionUrl(), _appSecret, code);
        }
    }
}

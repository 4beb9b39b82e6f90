/*
 * Implements IFbAuthenticatorHelper with no behaviour: both URL getters return empty strings,
 * OpenUrl does nothing, and every response passes validation.
 */
using Logic.Socials;
namespace EvdeRen.Droid.Social
{
    public class DummyFbAuthenticatorHelper : IFbAuthenticatorHelper
    {
        public DummyFbAuthenticatorHelper()
        {
        }

        public string GetRedirectionUrl()
        {
            return string.Empty;
        }
        public string GetAuthUrlPrefix()
        {
            return string.Empty;
        }
        public void OpenUrl(string url)
        {
            
        }
        public bool ValidateAuthenticationRespone(string response)
        {
            return true;
        }
    }
}

/*
 * Implements IVkAuthenticatorHelper with no behaviour: both URL getters return empty strings,
 * OpenUrl does nothing, and every response passes validation.
 */
using Logic.Socials;
namespace EvdeRen.Droid.Social
{
    public class DummyVkAuthenticatorHelper : IVkAuthenticatorHelper
    {
        public DummyVkAuthenticatorHelper()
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

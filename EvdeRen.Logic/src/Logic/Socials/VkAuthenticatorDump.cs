/*
 * Implements the VK authenticator interface with every member, including the Account getter,
 * throwing NotSupportedException. A VkService built on this class therefore throws from
 * IsAuthenticated, Authenticate and TryShare.
 */
using System;


namespace Logic.Socials
{
    public class VkAuthenticatorDump : IVkAuthenticator
    {
        public VkAuthenticatorDump()
        {
        }

        #region ISocialAuthenticator implementation

        public void Authenticate(Action<bool> onComplete)
        {
            throw new NotSupportedException();
        }

        public bool TryParseAuthenticationRespone(string response)
        {
            throw new NotSupportedException();
        }

        public SocialAccount Account {
            get {
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}

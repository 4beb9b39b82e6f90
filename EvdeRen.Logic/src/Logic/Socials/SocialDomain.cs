/*
 * Declares the contracts for social sign-in and sharing: a service exposes authentication and
 * sharing, an authenticator holds the resulting account and parses raw response text, per-network
 * helpers supply URLs and validate responses, a parser splits responses into key-value pairs, and
 * storage keeps a token and expiry per network type.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Socials
{
    public enum SocialServiceType
    {
        Vk
        , Facebook
        , Twitter
        , Fb = Facebook
    }

    public interface ISocialService
    {
        bool IsAuthenticated();

        void Authenticate(Action<bool> onComplete);

        bool TryShare(string text, string link);

        /// <summary>
        /// Overload that also carries image bytes alongside the text and link.
        /// </summary>
        bool TryShare(string text, string link, byte[] image);
    }

    public interface ISocialAccountsStorage
    {
        SocialAccount Get(SocialServiceType type);
        void Save(SocialServiceType type, string token, long expiresIn);
    }

    public interface IAuthenticationResponeParser
    {
        Dictionary<string, string> GetParameters(string response, string splitSymbol);
    }

    public interface ISocialAuthenticator
    {
        SocialAccount Account { get; }

        void Authenticate(Action<bool> onComplete);

        bool TryParseAuthenticationRespone(string response);
    }

    public interface IFbAuthenticatorHelper
    {
        string GetRedirectionUrl();

        string GetAuthUrlPrefix();

        void OpenUrl(string url);

        bool ValidateAuthenticationRespone(string response);
    }

    public interface IVkAuthenticatorHelper
    {
        string GetRedirectionUrl();

        string GetAuthUrlPrefix();

        void OpenUrl(string url);

        bool ValidateAuthenticationRespone(string response);
    }

    public interface IUrlEncoder
    {
        string Encode(string s, System.Text.Encoding e);
    }

    public interface ISocialSharePerformer
    {
        bool TryShare(SocialServiceType type, string text, string link);

        bool TryShareImage(SocialServiceType type, string text, string link, byte[] image);
    }
}

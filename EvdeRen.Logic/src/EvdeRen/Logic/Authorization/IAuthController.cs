/*
 * Account calls that each report back through a callback: login, registration, password restore,
 * logout and account changes.
 */
using System;
using Proto;

namespace EvdeRen.Logic.Authorization
{
    public interface IAuthController
    {
        void LoginAndroid(string email, string password, Action<LoginAndroidCompletedEventArgs> onCompleted);
        void RegisterAndroid(string email, string password, RegisterAndroidCompletedEventHandler onCompleted);
        void RestorePassword(string email, RestorePasswordCompletedEventHandler onCompleted);
        /// <summary>
        /// The callback is optional and defaults to null.
        /// </summary>
        void Logout(Action callback = null);
        void ChangeAccountInfo(string email, string newPassword, ChangeAccountInfoCompletedEventHandler onCompleted);
    }
}

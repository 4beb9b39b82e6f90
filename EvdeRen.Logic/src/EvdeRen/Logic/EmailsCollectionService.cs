/*
 * Sends newsletter subscription and alternative payment instruction requests through an inherited
 * asynchronous client, reporting success to a bool callback. Both requests carry the email and a
 * language, which is the system language when the application language is "default". The callback
 * travels as the async call's user state, and the completion handlers wired in the constructor
 * cast it back, treat only a present response with an OK result as success, and call it through
 * SafeRaise. A successful subscription also stores the email returned by the server in settings.
 */
using System;
using EvdeRen.Logic;

namespace EvdeRen.Logic
{
    using Proto;

    public class EmailsCollectionService : EmailsCollectionServiceClient, IEmailsCollectionService
    {
        private ISettingsService _settingsService;

        public EmailsCollectionService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
            // Handlers are attached once; each call's own callback comes back in the event's
            // UserState, so one handler serves every call.
            this.SubscribeCompleted += OnSubscribeCompleted;
            this.SendAlternativePaymentInstructionCompleted += OnSendAlternativePaymentInstructionCompleted;
        }

        public void Subscribe(string email, Action<bool> callback)
        {
            var builder = SubscribeRequest.CreateBuilder();
            builder.SetEmail(email);
            // A language of "default" means the user chose no language, so the system language is
            // sent instead.
            builder.SetLanguage(_settingsService.ApplicationLanguage == "default" ? _settingsService.SystemLanguage : _settingsService.ApplicationLanguage);
            // The callback is passed as user state and returned in the completion event.
            this.SubscribeAsync(builder.BuildPartial(), callback);
        }

        public void SendAlternativePaymentInstruction(string email, Action<bool> callback)
        {
            // This call reuses the subscription request message type.
            var builder = SubscribeRequest.CreateBuilder();
            builder.SetEmail(email);
            builder.SetLanguage(_settingsService.ApplicationLanguage == "default" ? _settingsService.SystemLanguage : _settingsService.ApplicationLanguage);
            this.SendAlternativePaymentInstructionAsync(builder.BuildPartial(), callback);
        }

        private void OnSendAlternativePaymentInstructionCompleted(object sender, SendAlternativePaymentInstructionCompletedEventArgs e)
        {
            // A missing response counts as failure even before the result is checked.
            var isOk = e.HasResponse && e.Result == Result.OK;
            // The as-cast gives null when the user state is not an Action<bool>, and SafeRaise
            // then does nothing.
            var callback = (e.UserState as Action<bool>);
            callback.SafeRaise(isOk);
        }

        private void OnSubscribeCompleted(object sender, SubscribeCompletedEventArgs e)
        {
            var isOk = e.HasResponse && e.Result == Result.OK;
            var callback = (e.UserState as Action<bool>);

            if (isOk)
            {
                // The stored email is taken from the server response, not from the argument, and
                // only on success.
                _settingsService.EmailForNewsletter = e.Response.Email;
            }

            callback.SafeRaise(isOk);
        }
    }

    /// <summary>
    /// Extension methods that invoke an Action with zero to four arguments only when the delegate
    /// is non-null, so callers can pass null callbacks.
    /// </summary>
    public static class ActionExtension
    {
        public static void SafeRaise(this Action action)
        {
            var eventT = action;
            if (eventT != null)
                action();
        }

        public static void SafeRaise<T>(this Action<T> action, T arg)
        {
            var eventT = action;
            if (eventT != null)
                action(arg);
        }

        public static void SafeRaise<T0, T1>(this Action<T0, T1> action, T0 arg0, T1 arg1)
        {
            var eventT = action;
            if (eventT != null)
                action(arg0, arg1);
        }

        public static void SafeRaise<T0, T1, T2>(this Action<T0, T1, T2> action, T0 arg0, T1 arg1, T2 arg2)
        {
            var eventT = action;
            if (eventT != null)
                action(arg0, arg1, arg2);
        }

        public static void SafeRaise<T0, T1, T2, T3>(this Action<T0, T1, T2, T3> action, T0 arg0, T1 arg1, T2 arg2, T3 arg3)
        {
            var eventT = action;
            if (eventT != null)
                action(arg0, arg1, arg2, arg3);
        }
    }
}

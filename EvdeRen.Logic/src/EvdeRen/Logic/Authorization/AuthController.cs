/*
 * Wraps the account calls of the sync service client: login, registration, password restore,
 * account change, logout and push token registration. Each public request method builds a protocol
 * buffer request from settings and arguments and starts an asynchronous call, passing a state
 * object or the callback itself as user state. The handlers wired in the constructor read that
 * state back, persist the email, session key and profile on success, raise UserChanged and then
 * hand the result to the caller's callback. Settings, profile storage and the license manager are
 * shared state updated by these handlers.
 */
using System;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using Evderen.Services.CommonLogic.Currencies;
using Google.ProtocolBuffers;
using Proto;

namespace EvdeRen.Logic.Authorization
{
    public class AuthController : IAuthController
    {
        /// <summary>
        /// Static, so every instance shares one lock; it only covers building and sending a
        /// request, and the completion handlers run without it.
        /// </summary>
        private static readonly object _syncObject = new object();

        private readonly ISettingsService settingsService;
        private readonly ILicenseManager licenseManager;
        private readonly SyncServiceClient _syncServiceClient;
        private readonly IProfilesStorage profileStorage;
        private readonly ICategoryUiController categoryController;
        private readonly ISynchronizationService syncService;

        /// <summary>
        /// Starts with an empty handler, so the handlers and Logout can raise it without a null
        /// check.
        /// </summary>
        public event Action UserChanged = () => { };

        public AuthController(ISettingsService settingsService, ILicenseManager licenseManager, IProfilesStorage profileStorage,
            ICategoryUiController categoryController, ISynchronizationService syncService)
        {
            this.syncService = syncService;
            this.categoryController = categoryController;
            this.profileStorage = profileStorage;
            this.settingsService = settingsService;
            this.licenseManager = licenseManager;

            // Each instance owns its own client, and the completion events are subscribed once
            // here, so each async call below reaches the handler matching its kind.
            _syncServiceClient = new SyncServiceClient();
            _syncServiceClient.RegisterAndroidCompleted += OnRegisterAndroidCompleted;
            _syncServiceClient.LoginAndroidCompleted += OnLoginAndroidCompleted;
            _syncServiceClient.RestorePasswordCompleted += OnRestorePasswordCompleted;
            _syncServiceClient.ChangeAccountInfoCompleted += OnChangeAccountInfoCompleted;

            _syncServiceClient.RegisterPushTokenCompleted += HandleRegisterPushTokenCompleted;
        }

        /*push token*/
        public void RegisterPushToken()
        {
            PushRequest.Builder request = PushRequest.CreateBuilder();
            request.SetDeviceId(settingsService.DeviceUid);
            request.SetDeviceToken(settingsService.PushDeviceToken);
            // коды языков - lowercase
            string langCode = settingsService.ApplicationLanguage;
            // The setting holds either a language code or the literal "default"; only in the
            // latter case is the device locale used, e.g. a device set to Japanese gives "ja",
            // which is not in the list and falls back to "en".
            if (settingsService.ApplicationLanguage == "default")
            {
                langCode = Java.Util.Locale.Default.Language.ToLower();
                if (langCode != "ru" && langCode != "fr" && langCode != "de" && langCode != "es" && langCode != "it" && langCode != "pt")
                {
                    langCode = "en";
                }
            }

            request.SetDeviceLanguage(langCode);

            System.Console.WriteLine(string.Format("PUSHTOKEN {0} for Device {1} was sent", settingsService.PushDeviceToken, settingsService.DeviceUid));
            // BuildPartial builds without checking that required fields are set; the reply goes to
            // HandleRegisterPushTokenCompleted, which does nothing with it.
            _syncServiceClient.RegisterPushTokenAsync(request.BuildPartial());
        }

        private void HandleRegisterPushTokenCompleted(object sender, RegisterPushTokenCompletedEventArgs e)
        { }

        public void SwitchUser(string email, Action<LoginAndroidCompletedEventArgs> onCompleted)
        {
            // Relies on a password saved for this email by an earlier successful login,
            // registration or account change.
            string savedPassword = profileStorage.GetPassword(email);
            LoginAndroid(email, savedPassword, onCompleted);
        }

        public void SwitchUser(string email, string password, Action<LoginAndroidCompletedEventArgs> onCompleted)
        {
            LoginAndroid(email, password, onCompleted);
        }

        public void LoginAndroid(string email, string password, Action<LoginAndroidCompletedEventArgs> onCompleted)
        {
            lock (_syncObject)
            {
                // Trimmed before building both the request and the state, so the stored profile
                // and sync email carry the same trimmed address the server saw.
                email = email.Trim();

                LoginRequest.Builder request = LoginRequest.CreateBuilder();
                request.SetEmail(email.Trim());
                request.SetPassword(password);
                request.SetVersion(settingsService.CurrentLogicVersion);
                request.SetDeviceUId(settingsService.DeviceUid);

                // Carries the credentials to OnLoginAndroidCompleted, which needs them to save the
                // profile after the server accepts them.
                LoginState state = new LoginState { Email = email, Password = password, Callback = onCompleted };

                _syncServiceClient.LoginAndroidAsync(request.BuildPartial(), state);
            }
        }

        private void OnLoginAndroidCompleted(object sender, LoginAndroidCompletedEventArgs e)
        {
            // A missing or foreign user state is treated like a failure: nothing is stored.
            LoginState state = e.UserState as LoginState;
            var callBack = state != null ? state.Callback : null;
            if (e.IsValid() && state != null)
            {
                // On success the sync email and session key are replaced, the tutorial is marked
                // shown and the credentials are saved before UserChanged tells listeners the
                // account switched.
                settingsService.EmailForSync = state.Email;
                settingsService.SessionKeyForSync = e.Response.SessionKey;
                settingsService.LogExpenseTutorialShown = true;
                profileStorage.SaveProfile(state.Email, state.Password);

                UserChanged.Invoke();
                // The restored license is dropped and the license re-verified for the new account;
                // the caller's callback is raised only once verification finishes, while a failed
                // login raises it at once.
                licenseManager.KillRestoredLicense();

                licenseManager.VerifyAsync(obj => callBack.SafeRaise(e));
            }
            else
            {
                callBack.SafeRaise(e);
            }
        }

        public void RegisterAndroid(string email, string password, RegisterAndroidCompletedEventHandler onCompleted)
        {
            lock (_syncObject)
            {
                RegisterRequest.Builder request = RegisterRequest.CreateBuilder();

                email = email.Trim();

                request.SetEmail(email);
                request.SetPassword(password);
                request.SetVersion(settingsService.CurrentLogicVersion);
                request.SetDeviceUId(settingsService.DeviceUid);
                request.SetLang(Text.Language);

                RegisterState state = new RegisterState { Email = email, Password = password, Callback = onCompleted };

                _syncServiceClient.RegisterAndroidAsync(request.BuildPartial(), state);
            }
        }

        private void OnRegisterAndroidCompleted(object sender, RegisterAndroidCompletedEventArgs e)
        {
            RegisterState state = e.UserState as RegisterState;
            RegisterAndroidCompletedEventHandler callBack = state != null ? state.Callback : null;
            // Same persistence as login, but without the tutorial flag or license verification,
            // and the callback below runs whether or not registration succeeded.
            if (e.IsValid() && state != null)
            {
                settingsService.EmailForSync = state.Email;
                settingsService.SessionKeyForSync = e.Response.SessionKey;
                profileStorage.SaveProfile(state.Email, state.Password);

                UserChanged();
            }
            if (callBack != null)
            {
                callBack(e);
            }
        }

        public void RestorePassword(string email, RestorePasswordCompletedEventHandler onCompleted)
        {
            lock (_syncObject)
            {
                RestoreRequest.Builder request = RestoreRequest.CreateBuilder();

                email = email.Trim();

                request.SetEmail(email);
                request.SetVersion(settingsService.CurrentLogicVersion);
                request.SetLang(Text.Language);

                // No state object is needed: the callback itself travels as user state,
                // OnRestorePasswordCompleted casts it back, and nothing is persisted.
                _syncServiceClient.RestorePasswordAsync(request.BuildPartial(), onCompleted);
            }
        }

        public void Logout(Action callback = null)
        {
            lock (_syncObject)
            {
                // Only the sync email and session key are cleared; saved profiles stay in profile
                // storage, so SwitchUser(email) can still look up the saved password later.
                settingsService.EmailForSync = string.Empty;
                settingsService.SessionKeyForSync = string.Empty;
                UserChanged();
                // Listeners see the cleared account before sync settings are reset and the license
                // is re-verified; the optional callback runs after verification.
                syncService.ResetSyncSettings();

                licenseManager.VerifyAsync(obj => callback.SafeRaise());
            }
        }

        public void ChangeAccountInfo(string email, string newPassword, ChangeAccountInfoCompletedEventHandler onCompleted)
        {
            lock (_syncObject)
            {
                email = email.Trim();

                ChangeAccountInfoRequest.Builder request = ChangeAccountInfoRequest.CreateBuilder();

                request.SetDeviceUId(settingsService.DeviceUid);
                // The change is authorized by the current session key; the new email and password
                // are written locally only once the server accepts them.
                request.SetSessionKey(settingsService.SessionKeyForSync);

                request.SetEmail(email);
                request.SetPassword(newPassword);
                request.SetLang(Text.Language);

                ChangeAccountState state = new ChangeAccountState { Email = email, Password = newPassword, Callback = onCompleted };

                _syncServiceClient.ChangeAccountInfoAsync(request.BuildPartial(), state);
            }
        }

        private void OnRestorePasswordCompleted(object sender, RestorePasswordCompletedEventArgs e)
        {
            RestorePasswordCompletedEventHandler callBack = e.UserState as RestorePasswordCompletedEventHandler;
            if (callBack != null)
            {
                callBack(e);
            }
        }

        private void OnChangeAccountInfoCompleted(object sender, ChangeAccountInfoCompletedEventArgs e)
        {
            ChangeAccountState state = e.UserState as ChangeAccountState;
            ChangeAccountInfoCompletedEventHandler callBack = state != null ? state.Callback : null;
            if (e.IsValid() && state != null)
            {
                // Order matters: the old profile is found through EmailForSync, so it must be
                // deleted before EmailForSync is set to the new address, or the old entry would
                // remain. The session key is left unchanged.
                profileStorage.DeleteProfile(settingsService.EmailForSync);
                profileStorage.SaveProfile(state.Email, state.Password);

                settingsService.EmailForSync = state.Email;
                UserChanged();
            }
            if (callBack != null)
            {
                callBack(e);
            }
        }
    }
}

/*
 * Client side of a sync service: SyncServiceClient starts named remote calls and raises a typed
 * completion event for each, and the event-args classes carry the parsed responses. Each XAsync
 * method lazily creates a SendOrPostCallback bound to its OnXCompleted handler and passes it to
 * the inherited CallAsync together with the method name, request and user state. The same method
 * name is later handed to Deserialize, which picks the protocol buffer parser for that call's
 * response type. When a call finishes, the handler receives a CallState, casts its Response to the
 * expected type and raises the matching event with the error, cancellation flag and user state.
 */
using System;
using Google.ProtocolBuffers;
using System.IO;
using Proto;
using Newtonsoft.Json;
namespace Proto
{
    /// <summary>
    /// Completion data for Register, carrying the response as a LoginResult.
    /// </summary>
    public class RegisterCompletedEventArgs : CallCompletedEventArgs
    {
        /// <summary>
        /// Kept as the typed LoginResult so callers need no cast; the base receives the same object
        /// untyped.
        /// </summary>
        private LoginResult response;
        public RegisterCompletedEventArgs(LoginResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public LoginResult Response
        {
            get
            {
                // The inherited check runs before the stored response is returned on every read.
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                // False when the call produced no response, or when the completion handler's "as"
                // cast turned a response of another type into null.
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for RegisterAndroid; it carries the same LoginResult as Register.
    /// </summary>
    public class RegisterAndroidCompletedEventArgs : CallCompletedEventArgs
    {
        private LoginResult response;
        public RegisterAndroidCompletedEventArgs(LoginResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public LoginResult Response
        {
            get
            {
                // The inherited check runs before the stored response is returned.
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for Login, carrying a LoginResult.
    /// </summary>
    public class LoginCompletedEventArgs : CallCompletedEventArgs
    {
        private LoginResult response;
        public LoginCompletedEventArgs(LoginResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public LoginResult Response
        {
            get
            {
                // The inherited check runs before the stored response is returned.
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for LoginAndroid, carrying a LoginResult like Login.
    /// </summary>
    public class LoginAndroidCompletedEventArgs : CallCompletedEventArgs
    {
        private LoginResult response;
        public LoginAndroidCompletedEventArgs(LoginResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public LoginResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for RestorePassword, carrying a RestoreResult.
    /// </summary>
    public class RestorePasswordCompletedEventArgs : CallCompletedEventArgs
    {
        private RestoreResult response;
        public RestorePasswordCompletedEventArgs(RestoreResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public RestoreResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for Sync, carrying a SyncResult.
    /// </summary>
    public class SyncCompletedEventArgs : CallCompletedEventArgs
    {
        private SyncResult response;
        public SyncCompletedEventArgs(SyncResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public SyncResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for ChangeAccountInfo, which shares the LoginResult type with the register
    /// and login calls.
    /// </summary>
    public class ChangeAccountInfoCompletedEventArgs : CallCompletedEventArgs
    {
        private LoginResult response;
        public ChangeAccountInfoCompletedEventArgs(LoginResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public LoginResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for RegisterPushToken, carrying a PushResult.
    /// </summary>
    public class RegisterPushTokenCompletedEventArgs : CallCompletedEventArgs
    {
        private PushResult response;
        public RegisterPushTokenCompletedEventArgs(PushResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public PushResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    /// <summary>
    /// Completion data for GetWhatIsNew, carrying a WhatIsNewResult with its header, footer,
    /// feature list and language.
    /// </summary>
    public class GetWhatIsNewCompletedEventArgs : CallCompletedEventArgs
    {
        private WhatIsNewResult response;
        public GetWhatIsNewCompletedEventArgs(WhatIsNewResult response, Exception exception, bool cancelled, object userState) : 
            base(response, exception, cancelled, userState)
        {
            this.response = response;
        }
        public WhatIsNewResult Response
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return response;
            }
        }
        public override bool HasResponse
        {
            get
            {
                return (response != null);
            }
        }
    }
    public class SyncServiceClient: ServiceClientBase<SyncServiceClient>
    {
        /// <summary>
        /// One callback per call kind, each created on first use and reused for every later call of
        /// that kind.
        /// </summary>
        private System.Threading.SendOrPostCallback onRegisterCompletedDelegate;
        private System.Threading.SendOrPostCallback onRegisterAndroidCompletedDelegate;
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        private System.Threading.SendOrPostCallback onLoginAndroidCompletedDelegate;
        private System.Threading.SendOrPostCallback onRestorePasswordCompletedDelegate;
        private System.Threading.SendOrPostCallback onSyncCompletedDelegate;
        private System.Threading.SendOrPostCallback onChangeAccountInfoCompletedDelegate;
        private System.Threading.SendOrPostCallback onRegisterPushTokenCompletedDelegate;
        private System.Threading.SendOrPostCallback onGetWhatIsNewCompletedDelegate;
        /// <summary>
        /// Matching ignores case, because the name is lowered first. For example, "GetWhatIsNew"
        /// becomes "getwhatisnew" and is parsed as a WhatIsNewResult. Any name not listed returns
        /// null instead of a message.
        /// </summary>
        protected override IMessageLite Deserialize(Stream input, string method)
        {
            switch (method.ToLowerInvariant()) {
            // Register, RegisterAndroid, Login, LoginAndroid and ChangeAccountInfo all answer with
            // a LoginResult.
            case "register":
                return LoginResult.ParseFrom(input);
            case "registerandroid":
                return LoginResult.ParseFrom(input);
            case "login":
                return LoginResult.ParseFrom(input);
            case "loginandroid":
                return LoginResult.ParseFrom(input);
            case "restorepassword":
                return RestoreResult.ParseFrom(input);
            case "sync":
                return SyncResult.ParseFrom(input);
            case "changeaccountinfo":
                return LoginResult.ParseFrom(input);
            case "registerpushtoken":
                return PushResult.ParseFrom(input);
            case "getwhatisnew":
                return WhatIsNewResult.ParseFrom(input);
            default:
                return null;
            }
        }
        public event EventHandler<RegisterCompletedEventArgs> RegisterCompleted;
        /// <summary>
        /// Does nothing when no handler is attached. Otherwise the state is read as a CallState and
        /// its Response is cast with "as", so a response of another type reaches handlers as null.
        /// </summary>
        private void OnRegisterCompleted(object state) {
            if ((this.RegisterCompleted != null)) {
                CallState callstate = state as CallState;
                this.RegisterCompleted(this, new RegisterCompletedEventArgs(callstate.Response as LoginResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void RegisterAsync(RegisterRequest request) {
            this.RegisterAsync(request, null);
        }
        /// <summary>
        /// The name "Register" sent here is the same key Deserialize matches in lower case, so the
        /// two must stay in step.
        /// </summary>
        public void RegisterAsync(RegisterRequest request, object userState) {
            if ((this.onRegisterCompletedDelegate == null)) {
                this.onRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterCompleted);
            }
            this.CallAsync("Register", request, userState, this.onRegisterCompletedDelegate);
        }
        public event EventHandler<RegisterAndroidCompletedEventArgs> RegisterAndroidCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to LoginResult, and anything else
        /// becomes null.
        /// </summary>
        private void OnRegisterAndroidCompleted(object state) {
            if ((this.RegisterAndroidCompleted != null)) {
                CallState callstate = state as CallState;
                this.RegisterAndroidCompleted(this, new RegisterAndroidCompletedEventArgs(callstate.Response as LoginResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void RegisterAndroidAsync(RegisterRequest request) {
            this.RegisterAndroidAsync(request, null);
        }
        /// <summary>
        /// Sends a RegisterRequest under the name "RegisterAndroid", which Deserialize maps to a
        /// LoginResult.
        /// </summary>
        public void RegisterAndroidAsync(RegisterRequest request, object userState) {
            if ((this.onRegisterAndroidCompletedDelegate == null)) {
                this.onRegisterAndroidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterAndroidCompleted);
            }
            this.CallAsync("RegisterAndroid", request, userState, this.onRegisterAndroidCompletedDelegate);
        }
        public event EventHandler<LoginCompletedEventArgs> LoginCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to LoginResult.
        /// </summary>
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                CallState callstate = state as CallState;
                this.LoginCompleted(this, new LoginCompletedEventArgs(callstate.Response as LoginResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void LoginAsync(LoginRequest request) {
            this.LoginAsync(request, null);
        }
        /// <summary>
        /// Starts the Login call, creating the callback once on first use.
        /// </summary>
        public void LoginAsync(LoginRequest request, object userState) {
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            this.CallAsync("Login", request, userState, this.onLoginCompletedDelegate);
        }
        public event EventHandler<LoginAndroidCompletedEventArgs> LoginAndroidCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to LoginResult.
        /// </summary>
        private void OnLoginAndroidCompleted(object state) {
            if ((this.LoginAndroidCompleted != null)) {
                CallState callstate = state as CallState;
                this.LoginAndroidCompleted(this, new LoginAndroidCompletedEventArgs(callstate.Response as LoginResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void LoginAndroidAsync(LoginRequest request) {
            this.LoginAndroidAsync(request, null);
        }
        /// <summary>
        /// Sends a LoginRequest under "LoginAndroid", which Deserialize also maps to a LoginResult.
        /// </summary>
        public void LoginAndroidAsync(LoginRequest request, object userState) {
            if ((this.onLoginAndroidCompletedDelegate == null)) {
                this.onLoginAndroidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginAndroidCompleted);
            }
            this.CallAsync("LoginAndroid", request, userState, this.onLoginAndroidCompletedDelegate);
        }
        public event EventHandler<RestorePasswordCompletedEventArgs> RestorePasswordCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to RestoreResult.
        /// </summary>
        private void OnRestorePasswordCompleted(object state) {
            if ((this.RestorePasswordCompleted != null)) {
                CallState callstate = state as CallState;
                this.RestorePasswordCompleted(this, new RestorePasswordCompletedEventArgs(callstate.Response as RestoreResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void RestorePasswordAsync(RestoreRequest request) {
            this.RestorePasswordAsync(request, null);
        }
        /// <summary>
        /// Starts RestorePassword with a RestoreRequest; the completion arrives through
        /// RestorePasswordCompleted.
        /// </summary>
        public void RestorePasswordAsync(RestoreRequest request, object userState) {
            if ((this.onRestorePasswordCompletedDelegate == null)) {
                this.onRestorePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestorePasswordCompleted);
            }
            this.CallAsync("RestorePassword", request, userState, this.onRestorePasswordCompletedDelegate);
        }
        public event EventHandler<SyncCompletedEventArgs> SyncCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to SyncResult.
        /// </summary>
        private void OnSyncCompleted(object state) {
            if ((this.SyncCompleted != null)) {
                CallState callstate = state as CallState;
                this.SyncCompleted(this, new SyncCompletedEventArgs(callstate.Response as SyncResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void SyncAsync(SyncRequest request) {
            this.SyncAsync(request, null);
        }
        /// <summary>
        /// Starts the Sync call; the userState given here comes back unchanged in
        /// SyncCompletedEventArgs.
        /// </summary>
        public void SyncAsync(SyncRequest request, object userState) {
            if ((this.onSyncCompletedDelegate == null)) {
                this.onSyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncCompleted);
            }
            this.CallAsync("Sync", request, userState, this.onSyncCompletedDelegate);
        }
        public event EventHandler<ChangeAccountInfoCompletedEventArgs> ChangeAccountInfoCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to LoginResult.
        /// </summary>
        private void OnChangeAccountInfoCompleted(object state) {
            if ((this.ChangeAccountInfoCompleted != null)) {
                CallState callstate = state as CallState;
                this.ChangeAccountInfoCompleted(this, new ChangeAccountInfoCompletedEventArgs(callstate.Response as LoginResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void ChangeAccountInfoAsync(ChangeAccountInfoRequest request) {
            this.ChangeAccountInfoAsync(request, null);
        }
        /// <summary>
        /// Starts ChangeAccountInfo; its answer uses the same LoginResult type as login.
        /// </summary>
        public void ChangeAccountInfoAsync(ChangeAccountInfoRequest request, object userState) {
            if ((this.onChangeAccountInfoCompletedDelegate == null)) {
                this.onChangeAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeAccountInfoCompleted);
            }
            this.CallAsync("ChangeAccountInfo", request, userState, this.onChangeAccountInfoCompletedDelegate);
        }
        public event EventHandler<RegisterPushTokenCompletedEventArgs> RegisterPushTokenCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to PushResult.
        /// </summary>
        private void OnRegisterPushTokenCompleted(object state) {
            if ((this.RegisterPushTokenCompleted != null)) {
                CallState callstate = state as CallState;
                this.RegisterPushTokenCompleted(this, new RegisterPushTokenCompletedEventArgs(callstate.Response as PushResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void RegisterPushTokenAsync(PushRequest request) {
            this.RegisterPushTokenAsync(request, null);
        }
        /// <summary>
        /// Starts RegisterPushToken with a PushRequest, and Deserialize parses the reply as a
        /// PushResult.
        /// </summary>
        public void RegisterPushTokenAsync(PushRequest request, object userState) {
            if ((this.onRegisterPushTokenCompletedDelegate == null)) {
                this.onRegisterPushTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterPushTokenCompleted);
            }
            this.CallAsync("RegisterPushToken", request, userState, this.onRegisterPushTokenCompletedDelegate);
        }
        public event EventHandler<GetWhatIsNewCompletedEventArgs> GetWhatIsNewCompleted;
        /// <summary>
        /// Does nothing without subscribers; the response is cast to WhatIsNewResult.
        /// </summary>
        private void OnGetWhatIsNewCompleted(object state) {
            if ((this.GetWhatIsNewCompleted != null)) {
                CallState callstate = state as CallState;
                this.GetWhatIsNewCompleted(this, new GetWhatIsNewCompletedEventArgs(callstate.Response as WhatIsNewResult, callstate.Error, callstate.Cancelled, callstate.UserState));
            }
        }
        public void GetWhatIsNewAsync(WhatIsNewRequest request) {
            this.GetWhatIsNewAsync(request, null);
        }
        /// <summary>
        /// Starts GetWhatIsNew; Deserialize parses the reply with WhatIsNewResult.ParseFrom.
        /// </summary>
        public void GetWhatIsNewAsync(WhatIsNewRequest request, object userState) {
            if ((this.onGetWhatIsNewCompletedDelegate == null)) {
                this.onGetWhatIsNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWhatIsNewCompleted);
            }
            this.CallAsync("GetWhatIsNew", request, userState, this.onGetWhatIsNewCompletedDelegate);
        }
    }
}
#pragma warning restore 1591

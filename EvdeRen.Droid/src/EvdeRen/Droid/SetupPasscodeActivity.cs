/*
 * This activity runs one of two passcode flows, selected by the passcode_on extra. The set flow
 * asks for a new code and then a confirmation. The turn-off flow asks for the stored code and
 * clears it on a match. ApplyPasscode joins Digits into a string, storing it in _passcode or
 * _passcodeConfirm according to _isConfirm, then posts the next step after 100 ms. ConfirmPasscode
 * compares the values: a match updates the passcode setting and finishes with Ok, while a mismatch
 * clears both strings and, after a short timer delay, returns to the entry stage with an error
 * header.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    [Activity(
        LaunchMode = LaunchMode.SingleTop,
        Name = "com.torrovan.evderen.material.SetupPasscodeActivity",
        Theme = "@style/ThemeLight",
        ParentActivity = typeof(MainScreenActivity),
        ScreenOrientation = ScreenOrientation.Portrait)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class SetupPasscodeActivity : PasscodeActivity
    {
        /// <summary>
        /// This flag selects which stage ApplyPasscode feeds. In the turn-off flow it is true from
        /// the start, so every entry goes straight to confirmation.
        /// </summary>
        private bool _isConfirm = false;
        private string _passcodeConfirm = null;
        private string _passcode = null;
        private bool _turnoff = false;
        // Kept while it waits: on .NET a timer nothing references is collected before it fires.
        private Timer _delayTimer;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // True starts the turn-off flow, where the entry is compared against the stored
            // passcode. False starts the set flow.
            _turnoff = Intent.GetBooleanExtra("passcode_on", false); 
            if (_turnoff)
            {
                GotoCheckPasscode();
            }
            else
            {
                GotoPasscode();
            }
        }

        protected override void SetCancelBtnVisibility()
        {
            _cancelBtn.Visibility = ViewStates.Visible;
        }

        protected override void ApplyPasscode()
        {
            // In the set flow, entering 1234 stores "1234" in _passcode and switches to
            // confirmation. Entering 1234 again sets _passcodeConfirm to "1234", and
            // ConfirmPasscode then saves it.
            if (_isConfirm)
            {
                _passcodeConfirm = string.Join(string.Empty, Digits);
                // The posted action runs on the UI thread 100 ms later, through the decor view's
                // handler.
                Window.DecorView.PostDelayed(this.ConfirmPasscode, 100);
            }
            else
            {
                _passcode = string.Join(string.Empty, Digits);
                Window.DecorView.PostDelayed(this.GotoConfirm, 100);
            }
        }

        private void GotoCheckPasscode(bool error = false)
        {
            _isConfirm = true;

            if (error)
            {
                // The error variant is used only after a wrong code in the turn-off flow.
                TextHeader.Text = Text.Current.WrongPasscode;
                TextHeader.SetTextColor(Color.Red);
            }
            else
            {
                TextHeader.Text = _turnoff ? Text.Current.ConfirmPasscodeCancel : Text.Current.ConfirmPasscode;
                TextHeader.SetTextColor(Color.Rgb(64, 64, 64));
            }

            RefreshViews();
        }

        private void GotoPasscode(bool error = false)
        {
            _isConfirm = false;

            // Error here means the confirmation did not match the first entry in the set flow, and
            // the user starts over from the first entry.
            TextHeader.Text = error ? Text.Current.PasscodeConfirmationDiffers : Text.Current.SetPasscode;

            Color color = error ? Resources.GetColor(Resource.Color.red) : Resources.GetColor(Resource.Color.accent);
            TextHeader.SetTextColor(color);

            RefreshViews();
        }

        private void GotoConfirm()
        {
            _isConfirm = true;

            TextHeader.Text = Text.Current.ConfirmPasscode;
            TextHeader.SetTextColor(Color.Rgb(64, 64, 64));

            RefreshViews();
        }

        protected override void SetTextHeader()
        {
            // The turn-off flow takes precedence, so its header stays the same regardless of
            // _isConfirm.
            TextHeader.Text = _turnoff ? Text.Current.ConfirmPasscodeCancel : _isConfirm ? Text.Current.ConfirmPasscode : Text.Current.SetPasscode;
            TextHeader.SetTextColor(Color.Rgb(64, 64, 64));
        }

        protected override void ConfirmPasscode()
        {
            if (_turnoff)
            {
                // A match clears the passcode by storing an empty string.
                if (_passcodeConfirm == IoCContainer.Container.Resolve<ISettingsService>().PasscodeValue)
                {
                    IoCContainer.Container.Resolve<ISettingsService>().PasscodeValue = string.Empty;
                    SetResult(Result.Ok);
                    Finish();
                    return;
                }
                _passcode = string.Empty;
                _passcodeConfirm = string.Empty;
                DoAfterDelay(() => GotoCheckPasscode(true));
            }
            else
            {
                if (_passcode == _passcodeConfirm)
                {
                    IoCContainer.Container.Resolve<ISettingsService>().PasscodeValue = _passcode;
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    _passcode = string.Empty;
                    _passcodeConfirm = string.Empty;
                    DoAfterDelay(() => GotoPasscode(true));
                }
            }
        }

        /// <summary>
        /// The timer callback runs on a thread-pool thread, so the action is sent back to the UI
        /// thread with RunOnUiThread. The first run comes after 50 ms.
        /// </summary>
        private void DoAfterDelay(Action action)
        {
             _delayTimer = new Timer(state =>
             {
                RunOnUiThread(action);
             }, null, 50, Int32.MaxValue);
        }

        private delegate void DoAction(bool error);
    }
}

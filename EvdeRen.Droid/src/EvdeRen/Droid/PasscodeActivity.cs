/*
 * Collects a four-digit passcode from ten digit buttons and checks it with the application
 * controller. _currPosition is the slot the next digit fills; the frame at that slot is marked
 * Selected and filled slots show a dot. When the fourth digit arrives, ApplyPasscode joins the
 * digits into a string and ConfirmPasscode either finishes with Result.Ok or shows an error and
 * clears the entry. Leaving the screen any other way calls AbortPasscode from OnPause, and the
 * back key is ignored. Subclasses change behaviour by overriding the virtual header,
 * cancel-button, apply and confirm steps.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;


namespace EvdeRen.Droid
{
    [Activity(Theme = "@style/ThemeLight", Name = "com.torrovan.evderen.material.PasscodeActivity", 
        LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ParentActivity =  typeof(MainScreenActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.MainScreenActivity")]
    public class PasscodeActivity : CustomActivity
    {
        /// <summary>
        /// Ordered zero to nine, so a button's index is its digit.
        /// </summary>
        private Button[] _digitButtons;
        private ImageView[] _passcodeDots;
        private FrameLayout[] _passcodeFrames;
        protected TextView TextHeader;
        /// <summary>
        /// One entry per slot; -1 marks a slot that has never been filled.
        /// </summary>
        protected int[] Digits;
        /// <summary>
        /// Number of digits entered, from 0 to 4; also the index of the frame shown as Selected.
        /// </summary>
        private int _currPosition;
        private string _passcode;
        protected Button _cancelBtn;


        public PasscodeActivity()
        {

        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            InitUI();
            Digits = new int[] { -1, -1, -1, -1 };
            _currPosition = 0;
        }


        protected override void OnResume()
        {
            base.OnResume();
            RefreshViews();
        }


        /// <summary>
        /// Set only on a correct passcode, just before Finish, so the OnPause that follows does not
        /// abort.
        /// </summary>
        private bool passcodeAccepted;
        protected override void OnPause()
        {
            base.OnPause();

            // user tried to get past passcode screen, abort.
            if (!passcodeAccepted)
                IoCContainer.Container.Resolve<IApplicationController>().AbortPasscode();
        }


        private void InitUI()
        {
            SetContentView(Resource.Layout.activity_passcode);
            TextHeader = (TextView)FindViewById(Resource.Id.textViewHeader);
            TextHeader.Text = Text.Current.EnterPasscode;
            _cancelBtn = FindViewById<Button>(Resource.Id.button_cancel);
            _cancelBtn.Text = Text.Current.CancelButton;
            _cancelBtn.Click += (sender, e) =>
            {
                // The base screen hides this button; subclasses can show it through
                // SetCancelBtnVisibility.
                SetResult(Result.Canceled);
                Finish();
            };

            SetCancelBtnVisibility();


            
            var ibBackspace = FindViewById<ImageButton>(Resource.Id.imageButtonBackspace);
            ibBackspace.Click += OnBackspaceClick;
            ibBackspace.LongClick += OnLongBackspaceClick;


            _digitButtons = new Button[]
            {
                (Button)FindViewById(Resource.Id.button_zero),
                (Button)FindViewById(Resource.Id.button_one),
                (Button)FindViewById(Resource.Id.button_two),
                (Button)FindViewById(Resource.Id.button_three),
                (Button)FindViewById(Resource.Id.button_four),
                (Button)FindViewById(Resource.Id.button_five),
                (Button)FindViewById(Resource.Id.button_six),
                (Button)FindViewById(Resource.Id.button_seven),
                (Button)FindViewById(Resource.Id.button_eight),
                (Button)FindViewById(Resource.Id.button_nine)
            };

            for (int i = 0; i < _digitButtons.Length; ++i)
            {
                _digitButtons[i].Click += OnDigitClick;
            }

            _passcodeDots = new ImageView[]
            {
                (ImageView)FindViewById(Resource.Id.linLayoutDot1),
                (ImageView)FindViewById(Resource.Id.linLayoutDot2),
                (ImageView)FindViewById(Resource.Id.linLayoutDot3),
                (ImageView)FindViewById(Resource.Id.linLayoutDot4),
            };

            _passcodeFrames = new FrameLayout[]
            {
                (FrameLayout)FindViewById(Resource.Id.frameDot1),
                (FrameLayout)FindViewById(Resource.Id.frameDot2),
                (FrameLayout)FindViewById(Resource.Id.frameDot3),
                (FrameLayout)FindViewById(Resource.Id.frameDot4),
            };
        }

        protected virtual void SetCancelBtnVisibility()
        {
            _cancelBtn.Visibility = ViewStates.Invisible;
        }


        private void OnDigitClick(object sender, EventArgs ev)
        {
            // Taps after the fourth digit are ignored until the entry is reset.
            if (_currPosition < 4)
            {
                // The digit is the tapped button's index in _digitButtons.
                Digits[_currPosition] = _digitButtons.ToList().IndexOf((Button)sender);

                _passcodeDots[_currPosition].Visibility = ViewStates.Visible;
                _passcodeFrames[_currPosition].Selected = false;
                _currPosition++;
                SetTextHeader();
                // After the fourth digit no frame is selected and the code is checked straight
                // away.
                if (_currPosition < _passcodeFrames.Length)
                {
                    _passcodeFrames[_currPosition].Selected = true;
                }
                else
                {
                    ApplyPasscode();
                }

            }
        }

        protected virtual void SetTextHeader()
        {
            TextHeader.Text = Text.Current.EnterPasscode;
            TextHeader.SetTextColor(Resources.GetColor(Resource.Color.text_passcode_header));
        }

        protected virtual void ApplyPasscode()
        {
            // Four slots join into four characters: digits 3, 0, 7, 2 give "3072".
            _passcode = string.Join(string.Empty, Digits);
            ConfirmPasscode();
        }



        private void OnLongBackspaceClick(object sender, EventArgs ev)
        {
            // Clears every slot from the first through the current one, then selects the first
            // frame again.
            for (int i = 0; i <= _currPosition; ++i)
            {
                _passcodeFrames[i].Selected = false;
                _passcodeDots[i].Visibility = ViewStates.Invisible;
            }
            _currPosition = 0;
            _passcodeFrames[_currPosition].Selected = true;

        }


        private void OnBackspaceClick(object sender, EventArgs ev)
        {
            // At position 0 there is nothing to erase.
            if (_currPosition > 0)
            {
                _passcodeFrames[_currPosition].Selected = false;
                _currPosition--;

                _passcodeDots[_currPosition].Visibility = ViewStates.Invisible;
                _passcodeFrames[_currPosition].Selected = true;
            }
        }


        protected void RefreshViews()
        {
            // Walks back to slot 0, hiding every dot; the values in Digits stay and are
            // overwritten by later taps.
            while (_currPosition > 0)
            {
                _currPosition--;
                _passcodeFrames[_currPosition].Selected = false;
                _passcodeDots[_currPosition].Visibility = ViewStates.Invisible;
            }

            // Runs on each resume, so returning to this screen always starts the entry from the
            // first slot.
            _passcodeFrames[_currPosition].Selected = true;
        }


        protected virtual void ConfirmPasscode()
        {
            bool accepted = IoCContainer.Container.Resolve<IApplicationController>().CheckPasscode(_passcode);
            if (accepted)
            {
                passcodeAccepted = true;
                SetResult(Result.Ok);
                Finish();
                return;
            }
            else
            {
                // A wrong code turns the header red and empties the slots; SetTextHeader restores
                // the normal header on the next digit.
                TextHeader.Text = Text.Current.WrongPasscode;
                TextHeader.SetTextColor(Resources.GetColor(Resource.Color.expense_main));
                _passcode = string.Empty;
                RefreshViews();
            }
        }

        /// <summary>
        /// Leaving the body empty keeps the back key from closing the passcode screen.
        /// </summary>
        public override void OnBackPressed()
        {
            // Do not call the parent
        }
    }
}

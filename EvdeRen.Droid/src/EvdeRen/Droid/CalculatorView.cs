/*
 * Custom keypad that inflates the calculator layout into itself and turns each button press into a
 * CalcAction passed to one of three callbacks. Digits, comma and backspace go to NumpadBtnClicked;
 * operators, percent and result go to CalcBtnClicked; the note and recurring buttons go to
 * ServiceBtnClicked. The host listens to these callbacks and in turn calls the three public
 * methods to change the note and recurring buttons' icons and enabled state. All wiring happens
 * once in Initialize, which every constructor calls.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace EvdeRen.Droid
{
    public class CalculatorView : LinearLayout
    {
        private ImageButton _noteBtn;
        private ImageButton _recurringBtn;

        /// <summary>
        /// These are public delegate fields, not events, so a consumer may replace them with = as
        /// well as add to them; the empty default makes a click with no handler do nothing.
        /// </summary>
        public Action<CalcAction> CalcBtnClicked = delegate { };
        public Action<CalcAction> NumpadBtnClicked = delegate { };
        public Action<CalcAction> ServiceBtnClicked = delegate { };

        public CalculatorView(Context context): base(context)
        {
            Initialize();
        }

        public CalculatorView(Context context, IAttributeSet attrs): base(context, attrs)
        {
            Initialize();
        }

        public CalculatorView(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// The FindViewById lookups below only succeed because the layout is inflated with
        /// attachToRoot true, which makes its children descendants of this LinearLayout.
        /// </summary>
        private void Initialize()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.calculator_controls, this, true);

            var button0 = FindViewById<Button>(Resource.Id.zeroBtn);
            var button1 = FindViewById<Button>(Resource.Id.oneBtn);
            var button2 = FindViewById<Button>(Resource.Id.twoBtn);
            var button3 = FindViewById<Button>(Resource.Id.threeBtn);
            var button4 = FindViewById<Button>(Resource.Id.fourBtn);
            var button5 = FindViewById<Button>(Resource.Id.fiveBtn);
            var button6 = FindViewById<Button>(Resource.Id.sixBtn);
            var button7 = FindViewById<Button>(Resource.Id.sevenBtn);
            var button8 = FindViewById<Button>(Resource.Id.eightBtn);
            var button9 = FindViewById<Button>(Resource.Id.nineBtn);

            // Every digit button gets the same typeface from the TypeFaces helper; the other
            // buttons are ImageButtons and show no text.
            button0.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button1.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button2.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button3.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button4.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button5.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button6.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button7.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button8.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");
            button9.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Thin.ttf");

            var commaButton = FindViewById<ImageButton>(Resource.Id.commaBtn);
            var removeButton = FindViewById<ImageButton>(Resource.Id.removeBtn);

            var additionBtn = FindViewById<ImageButton>(Resource.Id.additionBtn);
            var substractionBtn = FindViewById<ImageButton>(Resource.Id.substractionBtn);
            var divisionBtn = FindViewById<ImageButton>(Resource.Id.divisionBtn);
            var multiplicationBtn = FindViewById<ImageButton>(Resource.Id.multiplicationBtn);
            var percentBtn = FindViewById<ImageButton>(Resource.Id.percentBtn);

            // Only these two buttons are kept in fields, because the public methods below change
            // their image and enabled state after initialization.
            _noteBtn = FindViewById<ImageButton>(Resource.Id.noteBtn);
            _recurringBtn = FindViewById<ImageButton>(Resource.Id.recurringBtn);

            var resultBtn = FindViewById<ImageButton>(Resource.Id.resultBtn);

            button0.Click += delegate { NumpadBtnClicked(CalcAction.NumpadZero);};
            button1.Click += delegate { NumpadBtnClicked(CalcAction.NumpadOne);};
            button2.Click += delegate { NumpadBtnClicked(CalcAction.NumpadTwo);};
            button3.Click += delegate { NumpadBtnClicked(CalcAction.NumpadThree);};
            button4.Click += delegate { NumpadBtnClicked(CalcAction.NumpadFour);};
            button5.Click += delegate { NumpadBtnClicked(CalcAction.NumpadFive);};
            button6.Click += delegate { NumpadBtnClicked(CalcAction.NumpadSix);};
            button7.Click += delegate { NumpadBtnClicked(CalcAction.NumpadSeven);};
            button8.Click += delegate { NumpadBtnClicked(CalcAction.NumpadEight);};
            button9.Click += delegate { NumpadBtnClicked(CalcAction.NumpadNine);};

            // Comma and backspace report through the numpad callback, so a NumpadBtnClicked
            // handler must accept these two actions as well as the ten digits.
            commaButton.Click += delegate { NumpadBtnClicked(CalcAction.Comma); };
            removeButton.Click += delegate{ NumpadBtnClicked(CalcAction.Backspace); };

            additionBtn.Click += delegate {CalcBtnClicked(CalcAction.Addition);};
            substractionBtn.Click += delegate {CalcBtnClicked(CalcAction.Substraction);};
            divisionBtn.Click += delegate {CalcBtnClicked(CalcAction.Division);};
            multiplicationBtn.Click += delegate {CalcBtnClicked(CalcAction.Multiplication);};
            percentBtn.Click += delegate {CalcBtnClicked(CalcAction.Percent);};

            _noteBtn.Click += delegate { ServiceBtnClicked(CalcAction.Note); };
            _recurringBtn.Click += delegate { ServiceBtnClicked(CalcAction.Recurring); };

            // Result goes through the same callback as the operators, so that handler must tell
            // CalcAction.Result apart from Addition and the rest.
            resultBtn.Click += delegate {CalcBtnClicked(CalcAction.Result);};
        }

        /// <summary>
        /// Only swaps the icon between the enabled and disabled note drawables; whether the button
        /// can be clicked is set by EnableNoteAndRecurring.
        /// </summary>
        public void SetNoteActive(bool active)
        {
            _noteBtn.SetImageResource(active ? Resource.Drawable.item_note_enabled : Resource.Drawable.item_note_disabled);
        }

        public void SetRecurringActive(bool active)
        {
            _recurringBtn.SetImageResource(active ? Resource.Drawable.item_circle_enabled : Resource.Drawable.item_circle_disabled);
        }

        /// <summary>
        /// Disabled views receive no clicks in Android, so passing false stops that button from
        /// reaching ServiceBtnClicked; the icon is left unchanged.
        /// </summary>
        public void EnableNoteAndRecurring(bool enableNote, bool enableRecurring)
        {
            _noteBtn.Enabled = enableNote;
            _recurringBtn.Enabled = enableRecurring;
        }
    }
}

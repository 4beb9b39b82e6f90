// Stand-in of Android (Mono.Android): a picker of a number in a range, optionally shown as given texts.
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class NumberPicker : LinearLayout
    {
        private int value;

        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public int Value
        {
            get => value;
            set => this.value = Math.Clamp(value, MinValue, Math.Max(MinValue, MaxValue));
        }

        internal string[] DisplayedValues { get; private set; }

        // What the picker shows now.
        internal string Shown => DisplayedValues != null && value - MinValue < DisplayedValues.Length ? DisplayedValues[value - MinValue] : value.ToString();

        public void SetDisplayedValues(string[] displayedValues)
        {
            DisplayedValues = displayedValues;
        }

        // The user scrolls the picker to a value: a shown text or a number.
        internal void Pick(string text)
        {
            var index = DisplayedValues == null ? -1 : Array.IndexOf(DisplayedValues, text);
            var old = value;
            Value = index >= 0 ? MinValue + index : int.Parse(text);
            if (old != value)
            {
                ValueChanged?.Invoke(this, new ValueChangeEventArgs(this, old, value));
            }
        }

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(NumberPicker picker, int oldVal, int newVal)
            {
                Picker = picker;
                OldVal = oldVal;
                NewVal = newVal;
            }

            public NumberPicker Picker { get; }

            public int OldVal { get; }

            public int NewVal { get; }
        }
    }
}

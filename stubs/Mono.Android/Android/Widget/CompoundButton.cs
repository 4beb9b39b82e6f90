// Stand-in of Android (Mono.Android): a button with a checked state that a click toggles.
using System;
using Android.Content;
using Android.Headless;
using Android.Util;

namespace Android.Widget
{
    public abstract class CompoundButton : Button, ICheckable
    {
        private bool isChecked;

        protected CompoundButton(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            isChecked = (attrs as LayoutAttributes)?.Get("checked") == "true";
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    // Android skips telling listeners again when one sets Checked during its own
                    // notification; here the nested change is raised at once.
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }
}

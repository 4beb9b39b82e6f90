// Stand-in of Android (Mono.Android): an animator of a value; its one update reports the last value.
using System;

namespace Android.Animation
{
    /// <summary>
    /// Unlike Android, which passes through every given value over the animation's duration, this
    /// stub never reports any value before the last one.
    /// </summary>
    public class ValueAnimator : Animator
    {
        private float[] values;

        public ValueAnimator()
        {
        }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public Java.Lang.Object AnimatedValue { get; private set; }

        public int RepeatCount { get; set; }

        public ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;

        internal override bool Endless => RepeatCount < 0 || RepeatCount == int.MaxValue;

        public static ValueAnimator OfFloat(params float[] values)
        {
            return new ValueAnimator { values = values };
        }

        public void SetFloatValues(params float[] values)
        {
            this.values = values;
        }

        internal float EndValue => values[values.Length - 1];

        internal override void Jump()
        {
            AnimatedValue = new Java.Lang.Boxed(EndValue);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }
    }
}

// Stand-in of Android (Mono.Android): an animation that jumps to its end: Start tells its start listeners at once and,
// through the UI queue, applies its end and tells its end listeners.
using System;
using Android.OS;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        private int run;

        public event EventHandler AnimationStart;

        public event EventHandler AnimationEnd;

        public bool IsRunning { get; private set; }

        // Animators that repeat forever stay running (at their end value) until cancelled or ended.
        internal virtual bool Endless => false;

        public virtual Animator SetDuration(long duration)
        {
            return this;
        }

        public virtual void SetInterpolator(ITimeInterpolator interpolator)
        {
        }

        public virtual void SetTarget(Java.Lang.Object target)
        {
        }

        public virtual void Start()
        {
            var current = ++run;
            IsRunning = true;
            AnimationStart?.Invoke(this, EventArgs.Empty);
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (current == run && IsRunning)
                {
                    Jump();
                    if (!Endless)
                    {
                        Finish();
                    }
                }
            });
        }

        public virtual void Cancel()
        {
            if (IsRunning)
            {
                run++;
                Finish();
            }
        }

        public virtual void End()
        {
            if (IsRunning)
            {
                run++;
                Jump();
                Finish();
            }
        }

        // Puts the target at the end value.
        internal abstract void Jump();

        private void Finish()
        {
            IsRunning = false;
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
    }
}

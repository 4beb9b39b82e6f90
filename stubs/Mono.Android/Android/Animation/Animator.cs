// Stand-in of Android (Mono.Android): an animation that jumps to its end: Start tells its start listeners at once and,
// through the UI queue, applies its end and tells its end listeners; one that its own end listeners restart (at
// once or through other animations) repeats forever, so it stays running at its end, as an endless one does.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        // The animation whose end listeners run now (on the UI thread), and those whose ends led to this one's start.
        private static Animator ending;
        private HashSet<Animator> causes = new HashSet<Animator>();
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
            // Started from the end of the animations it led to itself: a loop, which repeats forever.
            causes = ending == null ? new HashSet<Animator>() : new HashSet<Animator>(ending.causes) { ending };
            var looping = causes.Contains(this);
            AnimationStart?.Invoke(this, EventArgs.Empty);
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (current == run && IsRunning)
                {
                    Jump();
                    if (!Endless && !looping)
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
            var outer = ending;
            ending = this;
            try
            {
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                ending = outer;
            }
        }
    }
}

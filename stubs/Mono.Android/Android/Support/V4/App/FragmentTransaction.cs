// Stand-in of Android's support library: a set of fragment changes, run on the UI queue after Commit (or at the
// activity's start, as the support library does).
using System;
using System.Collections.Generic;

namespace Android.Support.V4.App
{
    /// <summary>
    /// Records each Add, Replace and Remove as a step that Run replays once Commit queues it.
    /// Commit always returns 0 and accepts a second call, where the support library returns a
    /// negative number without a back stack and throws on a second commit.
    /// </summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager manager;
        private readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            return Add(0, fragment, tag);
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Add(containerViewId, fragment, null);
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            steps.Add(() => manager.AddFragment(fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            return Replace(containerViewId, fragment, null);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            steps.Add(() =>
            {
                foreach (var old in manager.Fragments.FindAll(f => f.Id == containerViewId && containerViewId != 0))
                {
                    manager.RemoveFragment(old);
                }
                manager.AddFragment(fragment, containerViewId, tag);
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            steps.Add(() => manager.RemoveFragment(fragment));
            return this;
        }

        public int Commit()
        {
            manager.Enqueue(Run);
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }

        internal void Run()
        {
            foreach (var step in steps)
            {
                step();
            }
        }
    }
}

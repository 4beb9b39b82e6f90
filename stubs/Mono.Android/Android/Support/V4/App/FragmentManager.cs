// Stand-in of Android's support library: keeps an activity's fragments and moves them through their
// lifecycle with their host: created, views made into their containers, started, resumed, and back down.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Headless;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity activity;
        private readonly Fragment parent;
        private readonly List<Action> pending = new List<Action>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        // A fragment's own manager: its fragments follow the parent fragment's state.
        internal FragmentManager(Fragment parent) : this(parent.Activity)
        {
            this.parent = parent;
        }

        internal FragmentActivity Host => activity;

        internal List<Fragment> Fragments { get; } = new List<Fragment>();

        private FragmentState HostState => parent?.State ?? activity.FragmentState;

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentById(int id)
        {
            return Fragments.LastOrDefault(f => f.Id == id);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return tag == null ? null : Fragments.LastOrDefault(f => f.Tag == tag);
        }

        public bool ExecutePendingTransactions()
        {
            var any = pending.Count > 0;
            while (pending.Count > 0)
            {
                var next = pending[0];
                pending.RemoveAt(0);
                next();
            }
            return any;
        }

        internal void Enqueue(Action transaction)
        {
            pending.Add(transaction);
            new Handler(Looper.MainLooper).Post(() => ExecutePendingTransactions());
        }

        internal void AddFragment(Fragment fragment, int containerViewId, string tag)
        {
            if (containerViewId != 0)
            {
                fragment.Id = containerViewId;
            }
            fragment.Tag = tag ?? fragment.Tag;
            fragment.FragmentManager = this;
            fragment.Removed = false;
            Fragments.Add(fragment);
            MoveTo(fragment, HostState);
        }

        internal void RemoveFragment(Fragment fragment)
        {
            MoveTo(fragment, FragmentState.Initializing);
            Fragments.Remove(fragment);
            fragment.Removed = true;
            fragment.FragmentManager = null;
        }

        internal void Detach(Fragment fragment)
        {
            fragment.Detached = true;
            MoveTo(fragment, FragmentState.Created);
        }

        internal void Attach(Fragment fragment)
        {
            fragment.Detached = false;
            MoveTo(fragment, HostState);
        }

        // Moves every fragment to the host's new state.
        internal void Dispatch(FragmentState state)
        {
            foreach (var fragment in Fragments.ToArray())
            {
                MoveTo(fragment, state);
            }
        }

        internal void MoveTo(Fragment f, FragmentState target)
        {
            if (f.Detached && target > FragmentState.Created)
            {
                target = FragmentState.Created;
            }
            if (f.State < FragmentState.Created && target >= FragmentState.Created)
            {
                f.Activity = Host;
                // OnCreate, like OnCreateView below, always gets null for saved state here; the
                // support library passes the saved bundle when a fragment is restored.
                f.OnCreate(null);
                f.State = FragmentState.Created;
            }
            if (f.State < FragmentState.ActivityCreated && target >= FragmentState.ActivityCreated)
            {
                if (!f.InLayout)
                {
                    var container = f.Container ?? (f.Id != 0 ? FindContainer(f.Id) : null);
                    f.View = f.OnCreateView(f.GetLayoutInflater(null), container, null);
                    if (f.View != null)
                    {
                        container?.AddView(f.View);
                    }
                }
                f.State = FragmentState.ActivityCreated;
                f.ActivityCreated();
            }
            if (f.State < FragmentState.Started && target >= FragmentState.Started)
            {
                f.State = FragmentState.Started;
                f.Started();
            }
            if (f.State < FragmentState.Resumed && target >= FragmentState.Resumed)
            {
                f.State = FragmentState.Resumed;
                f.OnResume();
            }
            if (f.State >= FragmentState.Resumed && target < FragmentState.Resumed)
            {
                f.OnPause();
                f.State = FragmentState.Started;
            }
            if (f.State >= FragmentState.Started && target < FragmentState.Started)
            {
                f.OnStop();
                f.State = FragmentState.ActivityCreated;
            }
            // The view is dropped here without any OnDestroyView call, which the support library
            // makes before taking the view down.
            if (f.State >= FragmentState.ActivityCreated && target < FragmentState.ActivityCreated)
            {
                if (!f.InLayout)
                {
                    (f.View?.Parent as ViewGroup)?.RemoveView(f.View);
                    f.View = null;
                }
                f.State = FragmentState.Created;
            }
            if (f.State >= FragmentState.Created && target < FragmentState.Created)
            {
                f.OnDestroy();
                f.State = FragmentState.Initializing;
            }
            f.ChildManager?.Dispatch(f.State);
        }

        /// <summary>
        /// A missing container throws InvalidOperationException here, where the support library
        /// throws IllegalArgumentException.
        /// </summary>
        private ViewGroup FindContainer(int id)
        {
            var container = Host.FindViewById(id);
            return container as ViewGroup ?? throw new InvalidOperationException("No view found for fragment container id " + id);
        }

        // A <fragment> tag in a layout: the fragment is made, added to the activity and asked for its view at once.
        internal static Android.Views.View InflateFragment(Context context, ViewGroup parent, LayoutAttributes attrs)
        {
            var activity = (FragmentActivity)context;
            var name = attrs.Get("name") ?? attrs.Get("class");
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Fragment class " + name + " not found");
            var fragment = (Fragment)Activator.CreateInstance(type);
            var manager = activity.SupportFragmentManager;
            // A fragment tag without an id or a tag is accepted here, while the support library
            // throws for it.
            fragment.Id = attrs.Id("id");
            fragment.Tag = attrs.Get("tag");
            fragment.InLayout = true;
            fragment.FragmentManager = manager;
            manager.Fragments.Add(fragment);
            manager.MoveTo(fragment, FragmentState.Created);
            fragment.View = fragment.OnCreateView(fragment.GetLayoutInflater(null), parent, null)
                ?? throw new InvalidOperationException("Fragment " + name + " did not create a view");
            if (fragment.View.Id == -1)
            {
                fragment.View.Id = fragment.Id;
            }
            manager.MoveTo(fragment, manager.HostState);
            return fragment.View;
        }
    }
}

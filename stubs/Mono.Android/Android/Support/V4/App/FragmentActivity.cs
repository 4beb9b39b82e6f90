// Stand-in of Android's support library: an activity hosting support fragments; its lifecycle drives theirs.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        private readonly Dictionary<int, Fragment> requests = new Dictionary<int, Fragment>();
        private FragmentManager fragments;
        private int lastRequest;

        public FragmentActivity()
        {
        }

        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        internal FragmentState FragmentState { get; private set; }

        protected internal override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Move(FragmentState.Created);
        }

        protected internal override void OnStart()
        {
            base.OnStart();
            FragmentState = FragmentState.Started;
            fragments?.ExecutePendingTransactions();
            fragments?.Dispatch(FragmentState.Started);
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            Move(FragmentState.Resumed);
        }

        protected internal override void OnPause()
        {
            Move(FragmentState.Started);
            base.OnPause();
        }

        protected internal override void OnStop()
        {
            Move(FragmentState.ActivityCreated);
            base.OnStop();
        }

        protected internal override void OnDestroy()
        {
            Move(FragmentState.Initializing);
            base.OnDestroy();
        }

        // A fragment's request comes back with the fragment's index in the upper bits, as the support library does it.
        protected internal override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requests.TryGetValue(requestCode >> 16, out var fragment))
            {
                requests.Remove(requestCode >> 16);
                fragment.OnActivityResult(requestCode & 0xffff, (int)resultCode, data);
                return;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// A request code wider than 16 bits is cut to its low 16 bits here, while the support
        /// library throws for it.
        /// </summary>
        internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
        {
            var index = ++lastRequest;
            requests[index] = fragment;
            StartActivityForResult(intent, index << 16 | (requestCode & 0xffff));
        }

        /// <summary>
        /// This does nothing here, unlike the support library, where the options menu is rebuilt so
        /// OnCreateOptionsMenu runs again.
        /// </summary>
        public void SupportInvalidateOptionsMenu()
        {
        }

        public virtual void SetExitSharedElementCallback(SharedElementCallback callback)
        {
        }

        private void Move(FragmentState state)
        {
            FragmentState = state;
            fragments?.Dispatch(state);
        }
    }
}

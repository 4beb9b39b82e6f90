// Stand-in of Android (Mono.Android): listeners told when the phone has laid the window out.
using System;
using System.Collections.Generic;

namespace Android.Views
{
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        private readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();

        internal ViewTreeObserver()
        {
        }

        public event EventHandler GlobalLayout;

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Add(listener);
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Remove(listener);
        }

        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Remove(listener);
        }

        internal void Merge(ViewTreeObserver other)
        {
            listeners.AddRange(other.listeners);
            GlobalLayout += other.GlobalLayout;
        }

        internal void DispatchOnGlobalLayout()
        {
            foreach (var listener in listeners.ToArray())
            {
                listener.OnGlobalLayout();
            }
            // GlobalLayout handlers run after all listeners here, whatever order they were added
            // in; in Mono.Android the event registers a listener itself, keeping that order.
            GlobalLayout?.Invoke(this, EventArgs.Empty);
        }

        public interface IOnGlobalLayoutListener
        {
            void OnGlobalLayout();
        }
    }
}

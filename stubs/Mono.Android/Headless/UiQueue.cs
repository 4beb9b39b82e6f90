// Stand-in of Android: the phone's UI thread and its message queue. Posted work runs in order; delayed
// work waits on a virtual clock that the phone moves on only while it is otherwise idle.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Headless
{
    internal sealed class UiQueue : SynchronizationContext
    {
        private readonly object gate = new object();
        private readonly Queue<Action> ready = new Queue<Action>();
        private readonly List<(long Due, long Order, Action Work)> delayed = new List<(long, long, Action)>();
        private readonly Action<Exception> crashed;
        private readonly Thread thread;
        private long clock;
        private long order;
        private bool running;
        private bool stopped;

        public UiQueue(Action<Exception> crashed)
        {
            this.crashed = crashed;
            thread = new Thread(Loop) { Name = "Phone UI", IsBackground = true };
            thread.Start();
        }

        public bool IsUiThread => Thread.CurrentThread == thread;

        // Now on the virtual clock, in milliseconds.
        public long Clock
        {
            get
            {
                lock (gate)
                {
                    return clock;
                }
            }
        }

        public bool Idle
        {
            get
            {
                lock (gate)
                {
                    return ready.Count == 0 && !running;
                }
            }
        }

        public void Post(Action work, long delayMillis)
        {
            lock (gate)
            {
                if (delayMillis <= 0)
                {
                    ready.Enqueue(work);
                    Monitor.PulseAll(gate);
                }
                else
                {
                    delayed.Add((clock + delayMillis, ++order, work));
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            Post(() => d(state), 0);
        }

        // Moves the clock to the earliest delayed work due by the horizon and queues it; false if none.
        public bool ReleaseDelayed(long horizon)
        {
            lock (gate)
            {
                if (delayed.Count == 0)
                {
                    return false;
                }
                delayed.Sort((a, b) => a.Due != b.Due ? a.Due.CompareTo(b.Due) : a.Order.CompareTo(b.Order));
                var next = delayed[0];
                if (next.Due > horizon)
                {
                    return false;
                }
                delayed.RemoveAt(0);
                // Only here does the clock move, so delayed work never becomes due by waiting;
                // Android's Handler measures delays against the real uptime clock instead.
                clock = Math.Max(clock, next.Due);
                ready.Enqueue(next.Work);
                Monitor.PulseAll(gate);
                return true;
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                stopped = true;
                Monitor.PulseAll(gate);
            }
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action work;
                lock (gate)
                {
                    while (ready.Count == 0 && !stopped)
                    {
                        Monitor.Wait(gate);
                    }
                    if (stopped)
                    {
                        return;
                    }
                    work = ready.Dequeue();
                    running = true;
                }
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    crashed(e);
                }
                finally
                {
                    lock (gate)
                    {
                        running = false;
                    }
                }
            }
        }
    }
}

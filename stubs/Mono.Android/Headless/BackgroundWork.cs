// Stand-in of Android: tells whether the app still works in the background: thread-pool work beyond what
// the host process keeps running (a test runner blocks some pool threads for good), HTTP requests in
// flight, threads the app started (on Linux, threads of /proc/self/task that were not there when the
// phone started, its UI thread included, and are not the runtime's own ".NET …" threads), or a timer
// (System.Threading's or System.Timers', not the runtime's own such as Task.Delay's) set to fire once
// within ShortTimerMillis that has not fired yet, read from the runtime's timer queues; a timer repeating
// that often is endless work, as a looping animation, and does not count.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Headless
{
    internal sealed class BackgroundWork : IDisposable
    {
        private const string Tasks = "/proc/self/task";
        private const uint ShortTimerMillis = 1500;
        private static readonly Type TimerQueue = typeof(Timer).Assembly.GetType("System.Threading.TimerQueue");
        private static readonly Type QueuedTimer = typeof(Timer).Assembly.GetType("System.Threading.TimerQueueTimer");
        private readonly MeterListener listener = new MeterListener();
        private readonly HashSet<string> knownThreads = new HashSet<string>();
        private long activeRequests;
        private int hostWorkers = int.MaxValue;

        public BackgroundWork()
        {
            listener.InstrumentPublished = (instrument, meter) =>
            {
                if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests")
                {
                    meter.EnableMeasurementEvents(instrument);
                }
            };
            listener.SetMeasurementEventCallback<long>((instrument, value, tags, state) => Interlocked.Add(ref activeRequests, value));
            listener.Start();
            for (var n = 0; n < 10; n++)
            {
                hostWorkers = Math.Min(hostWorkers, BusyWorkers());
                Thread.Sleep(5);
            }
            knownThreads.UnionWith(ThreadIds());
        }

        public bool Busy
        {
            get
            {
                var workers = BusyWorkers();
                hostWorkers = Math.Min(hostWorkers, workers);
                return ThreadPool.PendingWorkItemCount > 0
                    || workers > hostWorkers
                    || Interlocked.Read(ref activeRequests) > 0
                    || AppThreadRunning()
                    || ShortTimerPending();
            }
        }

        // What still runs after the phone gave up waiting is taken as the host's own from now on.
        public void Settle()
        {
            hostWorkers = BusyWorkers();
            knownThreads.UnionWith(ThreadIds());
        }

        public void Dispose()
        {
            listener.Dispose();
        }

        // Pool threads running work, the caller's own left out.
        private static int BusyWorkers()
        {
            ThreadPool.GetAvailableThreads(out var workers, out var io);
            ThreadPool.GetMaxThreads(out var maxWorkers, out var maxIo);
            return maxWorkers - workers + maxIo - io - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        private bool AppThreadRunning()
        {
            var self = Path.GetFileName(new DirectoryInfo("/proc/thread-self").LinkTarget);
            foreach (var id in ThreadIds().Where(id => !knownThreads.Contains(id) && id != self))
            {
                try
                {
                    var name = File.ReadAllText(Path.Combine(Tasks, id, "comm")).Trim();
                    if (!name.StartsWith(".NET"))
                    {
                        return true;
                    }
                }
                catch (IOException)
                {
                    // The thread ended meanwhile.
                }
            }
            return false;
        }

        private static bool ShortTimerPending()
        {
            var queues = (Array)TimerQueue.GetProperty("Instances", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            var timers = TimerQueue.GetMethod("GetTimersForDebugger", BindingFlags.Instance | BindingFlags.NonPublic);
            var dueTime = QueuedTimer.GetField("_dueTime", BindingFlags.Instance | BindingFlags.NonPublic);
            var period = QueuedTimer.GetField("_period", BindingFlags.Instance | BindingFlags.NonPublic);
            var callback = QueuedTimer.GetField("_timerCallback", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var queue in queues)
            {
                foreach (var timer in (IEnumerable)timers.Invoke(queue, null))
                {
                    if ((uint)dueTime.GetValue(timer) <= ShortTimerMillis && (uint)period.GetValue(timer) > ShortTimerMillis
                        && ((Delegate)callback.GetValue(timer)).Method.DeclaringType.Assembly != typeof(object).Assembly)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static IEnumerable<string> ThreadIds()
        {
            return Directory.Exists(Tasks) ? Directory.GetDirectories(Tasks).Select(Path.GetFileName) : Enumerable.Empty<string>();
        }
    }
}

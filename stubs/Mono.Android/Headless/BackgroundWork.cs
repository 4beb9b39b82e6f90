// Stand-in of Android: tells whether the app still works in the background: thread-pool work, HTTP
// requests in flight, or threads the app started (on Linux, threads of /proc/self/task that were not
// there when the phone started, its UI thread included, and are not the runtime's own ".NET …" threads).
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Android.Headless
{
    internal sealed class BackgroundWork : IDisposable
    {
        private const string Tasks = "/proc/self/task";
        private readonly MeterListener listener = new MeterListener();
        private readonly HashSet<string> knownThreads;
        private long activeRequests;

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
            knownThreads = new HashSet<string>(ThreadIds());
        }

        public bool Busy
        {
            get
            {
                ThreadPool.GetAvailableThreads(out var workers, out var io);
                ThreadPool.GetMaxThreads(out var maxWorkers, out var maxIo);
                var self = Thread.CurrentThread.IsThreadPoolThread ? 1 : 0;
                return ThreadPool.PendingWorkItemCount > 0
                    || maxWorkers - workers > self
                    || maxIo - io > 0
                    || Interlocked.Read(ref activeRequests) > 0
                    || AppThreadRunning();
            }
        }

        public void Dispose()
        {
            listener.Dispose();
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

        private static IEnumerable<string> ThreadIds()
        {
            return Directory.Exists(Tasks) ? Directory.GetDirectories(Tasks).Select(Path.GetFileName) : Enumerable.Empty<string>();
        }
    }
}

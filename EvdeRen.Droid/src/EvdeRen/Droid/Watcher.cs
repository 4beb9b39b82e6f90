using System;
using System.Diagnostics;

namespace EvdeRen.Droid
{
    // Runs a piece of UI work and logs it under its name when it takes longer than expected.
    public class Watcher
    {
        public static Watcher Instance { get; } = new Watcher();

        public void RunNewInstance(string name, Action action, int expectedMs)
        {
            var stopwatch = Stopwatch.StartNew();
            action();
            if (stopwatch.ElapsedMilliseconds > expectedMs)
            {
                Trace.Print("Watcher", string.Format("{0} took {1} ms", name, stopwatch.ElapsedMilliseconds));
            }
        }
    }
}

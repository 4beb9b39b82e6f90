// Stand-in of Android (Mono.Android): java.lang.Runtime; the phone's heap is this process's memory limit.
using System;

namespace Java.Lang
{
    public sealed class Runtime : Object
    {
        private static readonly Runtime runtime = new Runtime();

        public static Runtime GetRuntime()
        {
            return runtime;
        }

        public long MaxMemory()
        {
            return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
        }
    }
}

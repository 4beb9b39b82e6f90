// Stand-in of Android (Mono.Android): declares a receiver in the app's manifest.
using System;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }

        public string Label { get; set; }

        public string Name { get; set; }
    }
}

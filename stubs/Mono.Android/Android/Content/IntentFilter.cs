// Stand-in of Android (Mono.Android): the actions a registered receiver listens for.
using System.Collections.Generic;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        internal List<string> Actions { get; } = new List<string>();
    }
}

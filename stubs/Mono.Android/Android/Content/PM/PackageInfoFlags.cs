// Stand-in of Android (Mono.Android): what a package query returns.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 0x1,
        MetaData = 0x80,
        MatchDefaultOnly = 0x10000
    }
}

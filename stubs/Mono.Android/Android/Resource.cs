// Stand-in of Android (Mono.Android): the platform's own resource ids (android.R).
namespace Android
{
    /// <summary>
    /// Holds a few platform resource ids as constants.
    /// </summary>
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StateChecked = 16842912;
        }

        public sealed class Id
        {
            public const int Home = 16908332;
            public const int Copy = 16908321;
            public const int Cut = 16908320;
            public const int SelectAll = 16908319;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

// Stand-in of Android (Mono.Android): gravity flags.
namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags
    {
        /// <summary>
        /// Mono.Android's GravityFlags also has Fill and other members that this stub leaves out.
        /// </summary>
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        Start = 8388611,
        End = 8388613
    }
}

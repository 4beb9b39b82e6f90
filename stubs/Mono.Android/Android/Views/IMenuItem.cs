// Stand-in of Android (Mono.Android): an item of a menu.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetIcon(int iconRes);

        IMenuItem SetTitle(string title);
    }
}

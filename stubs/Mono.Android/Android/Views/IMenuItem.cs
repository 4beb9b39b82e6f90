// Stand-in of Android (Mono.Android): an item of a menu.
namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetIcon(int iconRes);

        IMenuItem SetTitle(string title);
    }
}

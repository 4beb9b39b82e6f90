// Stand-in of Android (Mono.Android): a menu.
namespace Android.Views
{
    public interface IMenu
    {
        void Clear();

        IMenuItem FindItem(int id);

        void RemoveItem(int id);
    }
}

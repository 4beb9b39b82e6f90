// Stand-in of Android (Mono.Android): an adapter for a list.
namespace Android.Widget
{
    public interface IListAdapter : IAdapter
    {
    }
}

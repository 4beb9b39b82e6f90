// Stand-in of Android (Mono.Android): an adapter whose items can be filtered.
namespace Android.Widget
{
    public interface IFilterable
    {
        Filter Filter { get; }
    }
}

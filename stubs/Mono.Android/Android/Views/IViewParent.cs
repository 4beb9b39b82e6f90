// Stand-in of Android (Mono.Android): the parent of a view.
namespace Android.Views
{
    public interface IViewParent
    {
        IViewParent Parent { get; }
    }
}

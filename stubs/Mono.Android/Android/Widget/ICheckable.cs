// Stand-in of Android (Mono.Android): a view with a checked state.
namespace Android.Widget
{
    public interface ICheckable
    {
        bool Checked { get; set; }

        void Toggle();
    }
}

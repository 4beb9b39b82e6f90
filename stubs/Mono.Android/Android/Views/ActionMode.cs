// Stand-in of Android (Mono.Android): a contextual action mode (text selection) with its own menu.
namespace Android.Views
{
    public abstract class ActionMode : Java.Lang.Object
    {
        public abstract MenuInflater MenuInflater { get; }

        public abstract string Title { get; set; }

        public abstract void Finish();

        public interface ICallback
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);

            bool OnCreateActionMode(ActionMode mode, IMenu menu);

            void OnDestroyActionMode(ActionMode mode);

            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

// Stand-in of Android (Mono.Android): the action mode of a text selection, with the menu its callback fills.
using Android.Widget;

namespace Android.Views
{
    internal sealed class TextActionMode : ActionMode
    {
        private readonly TextView view;

        public TextActionMode(TextView view)
        {
            this.view = view;
            Menu = new MenuBuilder(view.Context);
            Menu.Add(Android.Resource.Id.SelectAll, "Select all", true);
            Menu.Add(Android.Resource.Id.Cut, "Cut", true);
            Menu.Add(Android.Resource.Id.Copy, "Copy", true);
        }

        public MenuBuilder Menu { get; }

        public TextView View => view;

        public bool Finished { get; private set; }

        public override MenuInflater MenuInflater => new MenuInflater(view.Context);

        public override string Title { get; set; }

        public override void Finish()
        {
            if (!Finished)
            {
                Finished = true;
                view.CustomSelectionActionModeCallback.OnDestroyActionMode(this);
            }
        }

        // Starts the mode through the view's callback; false when the callback declines it.
        public bool Start()
        {
            var callback = view.CustomSelectionActionModeCallback;
            return callback.OnCreateActionMode(this, Menu) && callback.OnPrepareActionMode(this, Menu);
        }
    }
}

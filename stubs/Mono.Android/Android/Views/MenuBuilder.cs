// Stand-in of Android (Mono.Android): the menu the phone builds for options menus and action modes.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    internal class MenuBuilder : Java.Lang.Object, IMenu
    {
        private readonly Context context;

        public MenuBuilder(Context context)
        {
            this.context = context;
        }

        public List<Item> Items { get; } = new List<Item>();

        public void Clear()
        {
            Items.Clear();
        }

        public IMenuItem FindItem(int id)
        {
            return Items.Find(i => i.ItemId == id);
        }

        public void RemoveItem(int id)
        {
            Items.RemoveAll(i => i.ItemId == id);
        }

        public Item Add(int id, string title, bool visible)
        {
            var item = new Item(context, id, title, visible);
            Items.Add(item);
            return item;
        }

        internal class Item : Java.Lang.Object, IMenuItem
        {
            private readonly Context context;

            public Item(Context context, int id, string title, bool visible)
            {
                this.context = context;
                ItemId = id;
                Title = title;
                Visible = visible;
            }

            public int ItemId { get; }

            public string Title { get; private set; }

            public bool Visible { get; }

            public IMenuItem SetIcon(int iconRes)
            {
                // The icon is dropped; unlike Android's menu item, this one keeps no icon.
                return this;
            }

            public IMenuItem SetTitle(string title)
            {
                Title = title;
                return this;
            }
        }
    }
}

/*
 * Feeds a RecyclerView with icon cells built from a list of icon names and reports the tapped
 * position through IconClicked. Each cell is sized from MultipleScreens, and the icon is shrunk on
 * short hdpi screens. The item's list position is kept in the image's Tag, so one shared click
 * handler can tell which icon was pressed.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid.Classes._Activities.EditCategoryScreen
{
    public class SelectIconRecyclerViewAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Starts with an empty handler so raising it needs no null check.
        /// </summary>
        public event System.Action<int> IconClicked = b => { };

        private readonly List<string> icons;
        /// <summary>
        /// Ten percent shorter than the shared item height, truncated to an int: an item height of
        /// 100 gives 100 - 10 = 90.
        /// </summary>
        private readonly int itemHeight = MultipleScreens.ItemHeight - (int)(MultipleScreens.ItemHeight * .1f);

        private class SelectIconViewHolder : RecyclerView.ViewHolder
        {
            public SelectIconViewHolder(View itemView) : base(itemView)
            {
                IconView = itemView.FindViewById<ImageView>(Resource.Id.coinIconBtn);
                Frame = itemView.FindViewById<FrameLayout>(Resource.Id.colorFrame);
                var currentDensity = itemView.Context.Resources.GetString(Resource.String.BuildVersion);
                // The icon drops to 75% of the coin diameter only when the string resource reads
                // hdpi and the screen height is under 1000; a diameter of 80 becomes 60.
                var frameParams = currentDensity == "hdpi" && MultipleScreens.ScreenHeight < 1000
                    //grid cell has smaller height for hdpi screens. card center image should be smaller as well.
                    ? new FrameLayout.LayoutParams((int)(MultipleScreens.CoinDiameter * 0.75f), (int)(MultipleScreens.CoinDiameter * 0.75f))
                    : new FrameLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
                frameParams.Gravity = GravityFlags.Center;
                IconView.LayoutParameters = frameParams;
            }

            public ImageView IconView { get; private set;}
            public FrameLayout Frame { get; private set;}

        }

        public SelectIconRecyclerViewAdapter(List<string> icons)
        {
            this.icons = icons;
        }

        public override int ItemCount
        {
            get
            {
                return icons.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
	        var viewHolder = holder as SelectIconViewHolder;
            if (viewHolder == null)
            {
                return;
            }
            // The position is rewritten on every bind, so a recycled view reports its current item
            // rather than the one it first showed.
            viewHolder.IconView.Tag = position;
            viewHolder.IconView.SetImageResource(Icons.GetIconResourceId(icons[position]));
            // Holders are reused, so the handler is attached only once. Without this check, each
            // rebind would add another subscription and raise IconClicked several times per tap.
            if (!viewHolder.IconView.HasOnClickListeners)
            {
                viewHolder.IconView.Click += OnIconClicked;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.category_picker_coin_icon, parent, false);
            view.LayoutParameters = new ViewGroup.LayoutParams(MultipleScreens.ItemWidth, itemHeight);
            return new SelectIconViewHolder(view);
        }

        private void OnIconClicked(object sender, System.EventArgs e)
        {
            var senderImage = sender as ImageView;
            if (senderImage == null)
            {
                return;
            }
            // Reads back the position stored during binding, so the value passed out indexes the
            // icons list.
            this.IconClicked((int)senderImage.Tag);
        }
    }
}

/*
 * Handles swipe gestures on feed cards in a RecyclerView and draws what shows under a card while
 * it slides. The adapter, through IAdapterItemTouchCallback, decides the swipe directions for each
 * item and carries out the actions: a start swipe deletes, sometimes after a confirmation dialog,
 * and any other swipe goes to OnItemSwipeToRight. While drawing, the canvas is clipped to the
 * card's outline and then filled with a colour plus an icon or text for the action. Icons and the
 * text paint are loaded once and reused on every frame.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Droid;

namespace Feed.Adapter
{
    public class FeedItemTouchCallback : ItemTouchHelper.SimpleCallback
    {
        private readonly IAdapterItemTouchCallback adapter;
        private readonly Bitmap trashIcon;
        private readonly Bitmap repeatIcon;
        private readonly Bitmap completeIcon;
        private readonly Paint returnDebtPaint;
        private readonly Context context;

        /// <summary>
        /// Decoding bitmaps and reading the text size here keeps that work out of OnChildDraw,
        /// which runs on every frame of a swipe.
        /// </summary>
        public FeedItemTouchCallback(Context context, int dragDirs, int swipeDirs, IAdapterItemTouchCallback adapter)
            : base(dragDirs, swipeDirs)
        {
            this.context = context;
            this.adapter = adapter;
            trashIcon = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.Ic_gray_trash);
            repeatIcon = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.Ic_green_repeat);
            completeIcon = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.Ic_gray_v);
            returnDebtPaint = new Paint();
            returnDebtPaint.AntiAlias = true;
            returnDebtPaint.TextSize = context.Resources.GetDimension(Resource.Dimension.feed_card_returned_debt_font);
            returnDebtPaint.Color = Color.White;
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder,
            RecyclerView.ViewHolder target)
        {
            // Returning false means a drag never reorders items.
            return false;
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            // ItemTouchHelper.Start is the leading edge, which is left in a left-to-right layout.
            if (direction == ItemTouchHelper.Start)
            {
                // A repeating transaction that is still running needs confirmation first; the
                // reply passes true to OnItemSwipeToLeft only when the positive button was chosen.
                // The lambda reads AdapterPosition when the reply arrives, not when the swipe
                // happened.
                if (adapter.IsRepeatingUnstoppedTransaction(viewHolder.AdapterPosition))
                {
                    var act = context as FragmentActivity;
                    var dialogTitle = Text.Current.DeleteRecurrenceTitle;
                    var dialogMessage = Text.Current.DeleteRecurrence;
                    var dialogPositiveReply = Text.Current.AlertOK;
                    var dialogNegativeReply = Text.Current.No;
                    Action<ActionButtonEnum> replyAction = (action) => { adapter.OnItemSwipeToLeft(viewHolder.AdapterPosition, action == ActionButtonEnum.Positive); };
                    DialogHelper.ShowAlert(act, dialogMessage, dialogTitle, dialogPositiveReply, dialogNegativeReply, string.Empty, replyAction, string.Empty);
                }
                else
                {
                    adapter.OnItemSwipeToLeft(viewHolder.AdapterPosition, false);
                }
            }
            else
            {
                adapter.OnItemSwipeToRight(viewHolder.AdapterPosition);
            }
        }

        public override long GetAnimationDuration(RecyclerView p0, int p1, float p2, float p3)
        {
            // A fixed 500 ms for every recovery or dismiss animation, whatever distance is left.
            return 500L;
        }

        public override float GetSwipeThreshold(RecyclerView.ViewHolder p0)
        {
            // A card must be moved half its width before release counts as a swipe.
            return 0.5f;
        }

        public override float GetSwipeEscapeVelocity(float defaultValue)
        {
            // Scaling the default fling speed by 30 means a quick flick rarely dismisses a card,
            // so the distance past the threshold mostly decides.
            return defaultValue * 30f;
        }

        public override int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            // The adapter chooses directions for each item; a result of zero turns swiping off for
            // that item.
            return adapter.GetItemViewSwipeDirs(viewHolder.AdapterPosition);
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            // The base call moves the card by dX, and what is drawn below lands on the canvas
            // behind it, in the space the card uncovers.
            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
            var resources = recyclerView.Context.Resources;
            var itemView = viewHolder.ItemView;
            int position = viewHolder.AdapterPosition;
            // position == -1 during dismiss animation
            if (position == RecyclerView.NoPosition)
                return;
            // Margins and radius depend on where the card sits in its section, so the clip follows
            // the card's outline within its group.
            var bottomMargin = GetBottomMargin(resources, position);
            var topMargin = GetTopMargin(resources, position);
            var leftMargin = resources.GetDimension(Resource.Dimension.feed_card_card_margin_sides);
            var rightMargin = resources.GetDimension(Resource.Dimension.feed_card_card_margin_sides);
            // The cast drops the fraction; for example, a radius of 8.75 px becomes 8.
            var radius = (int)GetRadius(resources, position);

            try
            {
                // Before API level 18, clipPath is not supported on hardware-accelerated canvases,
                // so the RecyclerView is switched to a software layer and stays on it. If clipping
                // throws, the error is only logged and drawing goes on without the clip.
                if ((int)Build.VERSION.SdkInt < 18) 
                {
                    recyclerView.SetLayerType(LayerType.Software, null);
                }
                // The clip limits the later DrawColor, which would otherwise fill the whole
                // canvas, to the card's outline.
                c.ClipPath(GetPath(itemView, position, leftMargin, topMargin, rightMargin,
                    bottomMargin, radius));
            } catch (Exception e) 
            {
                System.Console.WriteLine(string.Format(" ******* RenderItemTouchCallback :: ClipPath unsupported exception = {0}", e));
            }
            
            // The background and icon are drawn only during a swipe; a drag gets only the clip.
            if (actionState != ItemTouchHelper.ActionStateSwipe)
                return;

            // A positive dX means the card moves right; a zero or negative dX draws the delete
            // background.
            if (dX > 0)
            {
                bool isDebtTransaction = adapter.IsDebtTransaction(position);
                if (isDebtTransaction)
                {
                    c.DrawColor(resources.GetColor(Resource.Color.return_debt_material_green));
                    // Ascent is negative, so the absolute value of descent plus ascent gives the
                    // text height. The baseline at top + (height − textHeight) / 2 + textHeight
                    // centres the text: height 100 and textHeight 20 put it at top + 60.
                    var textHeight = Math.Abs(returnDebtPaint.GetFontMetrics().Descent + returnDebtPaint.GetFontMetrics().Ascent);
                    c.DrawText(Text.Current.Return.ToUpper(), itemView.Left + leftMargin,
                        itemView.Top + (itemView.MeasuredHeight - textHeight) / 2 + textHeight, returnDebtPaint);
                }
                else
                {
                    var isCompleteTransaction = adapter.IsCompleteTransaction(position);
                    c.DrawColor(resources.GetColor(Resource.Color.complete_recurring_transaction));
                    // A completed transaction gets repeatIcon and any other gets completeIcon,
                    // centred vertically at the left margin.
                    var bitmap = isCompleteTransaction ? repeatIcon : completeIcon;
                    c.DrawBitmap(bitmap, itemView.Left + leftMargin, itemView.Top + (itemView.MeasuredHeight - bitmap.Height) / 2, null);
                }
            }
            else
            {
                c.DrawColor(resources.GetColor(Resource.Color.delete_material_red));
                // The trash icon sits at the right edge, inset by the side margin: x = Right −
                // width − margin, so Right 1080, width 48 and margin 16 give 1016.
                c.DrawBitmap(trashIcon, itemView.Right - trashIcon.Width - leftMargin,
                    itemView.Top + (itemView.MeasuredHeight - trashIcon.Height) / 2, null);
            }
        }

        /// <summary>
        /// Builds the clip as a rounded rectangle plus, where needed, a plain rectangle 2·radius
        /// high over one end that squares off those corners. A first card keeps only its top
        /// corners rounded, a last card only its bottom ones, a card that is both keeps all four,
        /// and a card that is neither has radius 0. All subpaths run clockwise, so under the
        /// default winding fill the overlaps count as filled.
        /// </summary>
        private Path GetPath(View itemView, int adapterPosition, float leftMargin, float topMargin, float rightMargin, float bottomMargin, int radius)
        {
            var path = new Path();
            // ReSharper disable once InvertIf
            if (ItemOnTop(adapterPosition))
            {
                var rect = new RectF(leftMargin,
                    itemView.GetY() + itemView.MeasuredHeight - bottomMargin - 2 * radius,
                    itemView.MeasuredWidth + rightMargin, itemView.GetY() + itemView.MeasuredHeight - bottomMargin);
                path.AddRect(rect, Path.Direction.Cw);
            }
            // ReSharper disable once InvertIf
            if (ItemAtBottom(adapterPosition))
            {
                var rect = new RectF(leftMargin, itemView.GetY() + topMargin,
                    itemView.MeasuredWidth + rightMargin, itemView.GetY() + topMargin + 2 * radius);
                path.AddRect(rect, Path.Direction.Cw);
            }
            var roundRectangle = new RectF(leftMargin, itemView.GetY() + topMargin, itemView.MeasuredWidth + rightMargin,
                itemView.GetY() + itemView.MeasuredHeight - bottomMargin);
            path.AddRoundRect(roundRectangle, radius, radius, Path.Direction.Cw);
            return path;
        }

        /// <summary>
        /// Only the first card in a section gets a top gap; the others get 0 so the cards in a
        /// section join up.
        /// </summary>
        private float GetTopMargin(Resources resources, int adapterPosition){
            var isFirstItemInSubHistory = adapter.IsItemFirstTransactionInSection(adapterPosition);
            var topMargin = isFirstItemInSubHistory ? resources.GetDimension(Resource.Dimension.feed_card_card_margin_top) : 0f;
            return topMargin;
        }

        /// <summary>
        /// Only the last card in the history gets a bottom gap; the others get 0.
        /// </summary>
        private float GetBottomMargin(Resources resources, int adapterPosition)
        {
            var isLastItemInHistory = adapter.IsItemLastInTransactionHistory(adapterPosition);
            var bottomMargin = isLastItemInHistory ? resources.GetDimension(Resource.Dimension.feed_card_card_margin_bottom) : 0f;
            return bottomMargin;
        }

        private float GetRadius(Resources resources, int adapterPosition)
        {
            // Corners are rounded when the card starts a section or ends the history; every other
            // card gets radius 0 and a square clip.
            var isRoundedCorner = adapter.IsItemFirstTransactionInSection(adapterPosition) ||
                              adapter.IsItemLastInTransactionHistory(adapterPosition);

            var radius = isRoundedCorner ? resources.GetDimension(Resource.Dimension.feed_card_corner_radius) : 0.0f;
            return radius;
        }

        /// <summary>
        /// True for a first card that is not also last, the case where GetPath squares off the
        /// bottom corners.
        /// </summary>
        private bool ItemOnTop(int adapterPosition)
        {
            return adapter.IsItemFirstTransactionInSection(adapterPosition) &&
                   !adapter.IsItemLastInTransactionHistory(adapterPosition);
        }

        /// <summary>
        /// True for a last card that is not also first, the case where GetPath squares off the top
        /// corners.
        /// </summary>
        private bool ItemAtBottom(int adapterPosition)
        {
            return adapter.IsItemLastInTransactionHistory(adapterPosition) &&
                   !adapter.IsItemFirstTransactionInSection(adapterPosition);
        }
    }
}

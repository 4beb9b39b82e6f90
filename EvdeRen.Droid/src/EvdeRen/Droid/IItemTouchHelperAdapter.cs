/*
 * Adapter contract for item move, dismiss, add, edit and drop callbacks, plus the allowed drag
 * range for a position.
 */
using Android.Views;
using EvdeRen.Data.Tags;

namespace EvdeRen.Droid
{
    public interface IItemTouchHelperAdapter
    {
        void OnItemMove(int fromPosition, int toPosition);
        void OnItemDismiss(int position, View dismissView);
        void OnItemAdd(int position, Tag item);
        void OnItemEdit(int position);
        void OnItemDropped(int fromPos, int toPos);
        int[] GetAvailableDragRange(int forPosition);
    }
}

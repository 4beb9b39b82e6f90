/*
 * View holder hooks for a tag row being selected and for that selection being cleared.
 */
namespace EvdeRen.Droid
{
    public interface ITagTouchHelperViewHolder
    {
        void OnItemSelected();
        void OnItemClear();
    }
}

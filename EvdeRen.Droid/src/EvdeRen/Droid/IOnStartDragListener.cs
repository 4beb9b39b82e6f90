/*
 * Callback that receives the RecyclerView view holder whose row should begin a drag.
 */
using Android.Support.V7.Widget;

namespace EvdeRen.Droid
{
	public interface IOnStartDragListener
	{
		void OnStartDrag(RecyclerView.ViewHolder viewHolder);
	}
}

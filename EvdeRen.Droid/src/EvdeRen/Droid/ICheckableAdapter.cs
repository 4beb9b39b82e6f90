/*
 * Contract for an adapter that marks one position as checked.
 */
namespace EvdeRen.Droid
{
    public interface ICheckableAdapter
    {
        void SetCheckedPosition(int position);
    }
}

/*
 * Judges whether a completed call's event arguments pass validation.
 */
using Proto;

namespace EvdeRen.Logic
{
    public interface IResponseValidator
    {
        bool Validate(CallCompletedEventArgs args);
    }
}

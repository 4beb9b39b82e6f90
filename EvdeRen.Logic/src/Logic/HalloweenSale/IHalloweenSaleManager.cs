/*
 * Sale state: an enabled check, the end time as ticks, whether a pitch still needs showing with a
 * way to mark it shown, and interface flags.
 */
namespace Logic.HalloweenSale
{
    public interface IHalloweenSaleManager
    {
        bool HasBeenDeactivated { get; }

        bool InterfaceHasBeenEnabled { get; }

        bool InterfaceAvailable { get; set; }

        bool IsSaleEnabled();

        long GetEndSaleTicks();

        bool NeedToShowPitch();

        void SetPitchShown();
    }
}

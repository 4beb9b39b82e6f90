/*
 * Contract for sale state and for tracking whether a premium pitch was shown.
 */
namespace Logic.SaleSpace
{
    public interface ISaleManager
    {
        bool HasBeenDeactivated { get; }

        bool IsSaleEnabled();

        void SetPitchShown();

        bool NeedShowPremiumPitch();
    }
}

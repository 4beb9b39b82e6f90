/*
 * Declares a single call that refreshes partner offers; it takes no arguments and returns nothing.
 */
namespace Evderen.Logic.Partners
{
    public interface IPartnerProtocol
    {
        void UpdatePartnerOffers();
    }
}

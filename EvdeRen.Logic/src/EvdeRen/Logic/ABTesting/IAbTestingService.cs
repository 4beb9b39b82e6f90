/*
 * Three yes-or-no switches for the premium screen, prices and renewable purchases.
 */
namespace EvdeRen.Logic.ABTesting
{
    public interface IAbTestingService
    {
        bool ShowNewPremiumScreen();
        bool ShowNewPrices();
        bool IsPurchasesRenewable();
    }
}

/*
 * Decides when a sale should be offered to users who have neither a license nor Pro activated. The
 * sale date is four days after the app's first start. Once a sale-shown date is stored, that date
 * controls the display window instead.
 */
namespace EvdeRen.Logic
{
    using System;

    public class SaleService : ISaleService
    {
        private readonly ISettingsService settingsService;

        private readonly EvdeRen.Logic.License.ILicenseManager licenseManager;

        // Fields
        private const int daysPassedTillSale = 4;

        public SaleService(ISettingsService settingsService, EvdeRen.Logic.License.ILicenseManager licenseManager)
        {
            this.settingsService = settingsService;
            this.licenseManager = licenseManager;
        }

        // Properties
        public bool NeedShowSale
        {
            get
            {
                if ((!licenseManager.HasLicense && !settingsService.ProActivated))
                {
                    if (settingsService.SaleShownDate != DateTime.MinValue)
                    {
                        // After the sale has been shown, it stays visible for 24 hours from the
                        // stored moment.
                        return ((settingsService.SaleShownDate <= DateTime.Now)
                            && (settingsService.SaleShownDate.AddDays(1.0) > DateTime.Now));
                    }
                    // Before the sale is first shown, the window runs from midnight of DateForSale
                    // until three full days after that midnight. For example, if DateForSale is
                    // midnight of day D, the sale shows from D until D+3 at the same hour.
                    return
                        (((DateTime.Now.Date >= this.DateForSale) && (DateTime.Now.Subtract(this.DateForSale).TotalDays <= 3.0)));
                }
                return false;
            }
        }

        public bool ShowSaleNotification
        {
            get
            {
                // The notification is offered only if the user is unlicensed, Pro is not
                // activated, no sale-shown date is stored and the sale-shown flag is false.
                return !licenseManager.HasLicense && !settingsService.ProActivated && settingsService.SaleShownDate == DateTime.MinValue && !settingsService.IsSaleShown;
            }
        }

        public DateTime DateForSale
        {
            get
            {
                // Adds four days to the first start time and then drops the time of day. A first
                // start at 18:00 on day D therefore gives midnight of D+4.
                return this.settingsService.FirstTimeAppStartDateTime.AddDays(4.0).Date;
            }
        }
    }
}

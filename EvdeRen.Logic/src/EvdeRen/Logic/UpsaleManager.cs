/*
 * Decides whether to show a premium promo button and picks its caption. The button is offered only
 * to users without a license who have few categories. Each request for its content draws one of a
 * fixed set of title and source-screen pairs at random, so the premium screen learns which entry
 * point led there.
 */
using System;
using EvdeRen.Logic.License;
using EvdeRen.Premium;
using EvdeRen.Logic.Categories;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;
using Logic.RemoteConfig.Settings;
using Services.CommonLogic.Common;

namespace EvdeRen.Logic 
{
    /// <summary>
    /// Full shares the underlying value of LimitAmountOnly, so the two compare equal and can't both
    /// appear as case labels in one switch.
    /// </summary>
    public enum AmountDescriptionMode
    {
        AmountOnly,
        LimitAmountOnly,
        Full = LimitAmountOnly
    }

    public class UpsaleManager : IUpsaleManager
    {
        private readonly Random random;
        private readonly ILicenseManager licenseManger;
        private readonly ICategoryService categoryService;

        /// <summary>
        /// Titles are read from Text.Current once, when the manager is constructed, and the stored
        /// strings are reused on every later call.
        /// </summary>
        private readonly UpsaleTitle[] titles = {
            new UpsaleTitle { Title = Text.Current.PremiumBtnCategoriesTitle, FromScreen = PremiumFromScreenEnum.FromAddTransactionOrCategory},
            new UpsaleTitle { Title = Text.Current.PremiumBtnTagsTitle, FromScreen = PremiumFromScreenEnum.FromTags},
            new UpsaleTitle { Title = Text.Current.PremiumBtnSyncTitle, FromScreen = PremiumFromScreenEnum.FromSyncTap},
            new UpsaleTitle { Title = Text.Current.PremiumBtnFamilyTitle, FromScreen = PremiumFromScreenEnum.FromFamilyBudget},
            new UpsaleTitle { Title = Text.Current.PremiumBtnStatisticTitle, FromScreen = PremiumFromScreenEnum.FromExtendedStatistic},
            new UpsaleTitle { Title = Text.Current.PremiumBtnPromoTitle, FromScreen = PremiumFromScreenEnum.FromExpiredLicence}
        };

        public UpsaleManager(ILicenseManager licenseManger, ICategoryService categoryService)
        {
            this.categoryService = categoryService;
            this.licenseManger = licenseManger;
            random = new Random();
        }

        public bool IsPromoBtnNeedToBeShown
        {
            get
            {
                var outcomeCats = categoryService.Get(CategoryType.Outcome, false);
                var incomeCats = categoryService.Get(CategoryType.Income, false);
                var totalCount = outcomeCats.Count + incomeCats.Count;

                // Example: 5 outcome and 2 income categories total 7, which still qualifies;
                // adding an eighth category hides the button.
                return totalCount <= 7 && !licenseManger.HasLicense;
            }
        }

        public Tuple<PremiumFromScreenEnum, string> GetPromoBtnInfo()
        {
            // The upper bound is exclusive, so index covers 0 to 5 and every title can be drawn;
            // the one Random created in the constructor is reused across calls.
            var index = random.Next(0, titles.Length);
            return new Tuple<PremiumFromScreenEnum, string>(titles[index].FromScreen, titles[index].Title);
        }

        class UpsaleTitle
        {
            public PremiumFromScreenEnum FromScreen { get; set; }
            public string Title { get; set; }
        }
    }
}

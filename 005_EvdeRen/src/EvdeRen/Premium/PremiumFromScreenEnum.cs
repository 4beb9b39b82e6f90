namespace EvdeRen.Premium
{
    public enum PremiumFromScreenEnum
    {
        FromMenu = 1,
        FromExtendedStatistic,
        FromAddTransactionOrCategory,
        FromExport,
        FromSyncTap,
        FromBudgetSetup,
        FromTags,
        FromWebVersion,
        FromTutorial,
        FromCoinDrag,
        FromAppStart,
        FromExpiredLicence, // Needed to count how many people saw the dialog
        FromCreateProfileWithoutLicense, // Needed to count how many people saw the dialog
        FromSale,
        FromFamilyBudget,
        FromHaloweenSale,
        FromExpiredLicense,
        FromWelcomeSnippetUpgradeBtn
    }
}

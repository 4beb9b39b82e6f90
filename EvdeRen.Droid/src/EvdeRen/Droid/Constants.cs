namespace EvdeRen.Droid
{
    // Bundle keys under the names the dialogs and wizard pages use; the values are S's.
    public static class Constants
    {
        public const string DialogTitle = S.TitleKey;
        public const string DialogContent = S.ContentKey;
        public const string DialogPositiveBtn = S.PositiveBtnKey;
        public const string DialogNegativeBtn = S.NegativeBtnKey;
        public const string DialogSendBtn = S.SendBtnKey;
        public const string DialogDrawable = S.HelpDialogDrawable;
        public const string WizardBankAdress = S.SmsSettingsWizardBankAddress;
        public const string WizardCardNumber = S.SmsSettingsWizardCardNumber;

        // Digits after the last separator that make it a thousands separator, not a fraction.
        public const int MaxCurrencyAccuracy = 3;
    }
}

namespace EvdeRen.Droid.Sms
{
    // Request codes of the SMS settings screens.
    public enum RequestCode
    {
        SmsSettingsWizardActivity = S.SmsSettingsWizardRequestCode,
        EditSmsNotification = S.SmsSettingsEditRequestCode
    }
}

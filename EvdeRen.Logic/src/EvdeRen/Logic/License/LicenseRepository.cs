/*
 * Keeps a licence as a Base64 string and the last start date as a tick count in the settings
 * storage, each under its own fixed key; the getters turn them back into bytes and a DateTime.
 */
namespace EvdeRen.Logic.License
{
    using System;

    /// <summary>
    /// Keeps the (encrypted) licence and the latest start date in the app's settings.
    /// </summary>
    public class LicenseRepository : ILicenseRepository
    {
        private const string LicenseKey = "License";
        private const string LastStartDateKey = "LicenseLastStartDate";

        private readonly ISettingsStorage settingsStorage;

        public LicenseRepository(ISettingsStorage settingsStorage)
        {
            this.settingsStorage = settingsStorage;
        }

        public byte[] GetLicense()
        {
            string value = settingsStorage.GetString(LicenseKey);
            // A missing or empty value reads as null, so saving null, which is stored as an empty
            // string, reads back as null.
            return string.IsNullOrEmpty(value) ? null : Convert.FromBase64String(value);
        }

        public void SaveLicense(byte[] bytes)
        {
            settingsStorage.SetString(LicenseKey, bytes == null ? string.Empty : Convert.ToBase64String(bytes));
        }

        public void SaveLastStartDate(DateTime startDate)
        {
            settingsStorage.SetLong(LastStartDateKey, startDate.Ticks);
        }

        public DateTime GetLastStartDate()
        {
            // The DateTime is rebuilt from ticks, so it has DateTimeKind.Unspecified whatever kind
            // was passed to SaveLastStartDate.
            return new DateTime(settingsStorage.GetLong(LastStartDateKey));
        }
    }
}

/*
 * Keeps the current licence in memory and answers premium questions from it, judging expiry
 * against a clock that cannot fall behind the latest start. VerifyAsync sends the device uid and
 * session key to the server. OnVerifyCompleted replaces or clears the licence from the reply, and
 * SetLicense writes it through the repository, encrypted with DeviceUid, before raising
 * LicenseChanged. LoadLicense reverses that write at construction.
 */
namespace EvdeRen.Logic.License
{
    using System;
    using System.IO;

    using EvdeRen.Data.Common;
    using Proto;

    /// <summary>
    /// The licence is the one the server's License service last returned for this device and account;
    /// between starts it is kept encrypted on the device. Nothing on the device grants one: a purchase or a
    /// restore reported by the store only makes the manager ask the server again.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        /// <summary>
        /// The number of whole days left below which IsAboutToExpire turns true.
        /// </summary>
        private const int DaysBeforeExpiryWarning = 3;

        /// <summary>
        /// Guards the replace-and-save in SetLicense; property reads do not take it.
        /// </summary>
        private readonly object lockObject = new object();
        private readonly ILicenseRepository licenseRepository;
        private readonly ICryptService cryptService;
        private readonly ISettingsService settingsService;
        private readonly ILogger logger;
        private readonly LicenseServiceClient licenseClient;
        private readonly DateTime lastStartDate;

        private LicenseInfo license;

        public LicenseManager(ILicenseRepository licenseRepository, ICryptService cryptService,
            ISettingsService settingsService, ILogger logger)
        {
            this.licenseRepository = licenseRepository;
            this.cryptService = cryptService;
            this.settingsService = settingsService;
            this.logger = logger;

            licenseClient = new LicenseServiceClient();
            licenseClient.VerifyCompleted += OnVerifyCompleted;

            // Runs after the fields above are assigned, since LoadLicense uses the repository,
            // crypt service, settings and logger.
            license = LoadLicense();
            lastStartDate = licenseRepository.GetLastStartDate();
            // The stored date only moves forward: if the clock was set back, the earlier saved
            // start is kept and not overwritten.
            if (DateTime.UtcNow > lastStartDate)
            {
                lastStartDate = DateTime.UtcNow;
                licenseRepository.SaveLastStartDate(lastStartDate);
            }
        }

        /// <summary>
        /// Starting with an empty handler lets SetLicense raise it without a null check.
        /// </summary>
        public event Action LicenseChanged = () => { };

        public LicenseType LicenseType
        {
            // Without a licence this reports Trial, but HasLicense is still false.
            get { return license == null ? LicenseType.Trial : (LicenseType)license.LicenseType; }
        }

        public bool Restored
        {
            get { return license != null && license.Restored; }
        }

        public bool AutoRenewable
        {
            get { return license != null && license.Renewable; }
        }

        public string RestoredTransactionReceipt
        {
            get { return license == null ? string.Empty : license.RestoredTransactionReceipt; }
        }

        public bool HasLicense
        {
            // A Life or Unlimited licence counts regardless of its expiry.
            get { return license != null && (IsLifetime || ExpireDate.ToUniversalTime() > Now); }
        }

        public bool IsAboutToExpire
        {
            // DaysToExpire truncates, so 2.9 days left gives 2, which is below 3 and yields true;
            // 3.5 days gives 3 and yields false.
            get { return HasLicense && !IsLifetime && DaysToExpire < DaysBeforeExpiryWarning; }
        }

        public int DaysToExpire
        {
            get { return HasLicense ? (int)(ExpireDate.ToUniversalTime() - Now).TotalDays : 0; }
        }

        public DateTime ExpireDate
        {
            get
            {
                // ExpireTimestamp is read as DateTime ticks in UTC, then shown as local time; the
                // checks above convert it back to UTC.
                return license == null
                    ? DateTime.MinValue
                    : new DateTime(license.ExpireTimestamp, DateTimeKind.Utc).ToLocalTime();
            }
        }

        private bool IsLifetime
        {
            get { return LicenseType == LicenseType.Unlimited || LicenseType == LicenseType.Life; }
        }

        /// <summary>
        /// The clock, or the latest start if the clock was turned back since.
        /// </summary>
        private DateTime Now
        {
            get { return DateTime.UtcNow > lastStartDate ? DateTime.UtcNow : lastStartDate; }
        }

        public void KillRestoredLicense()
        {
            if (Restored)
            {
                SetLicense(null);
            }
        }

        public void VerifyAsync(Action<VerifyCompletedEventArgs> onCompleted)
        {
            VerifyRequest.Builder request = VerifyRequest.CreateBuilder();
            request.SetDeviceUId(settingsService.DeviceUid ?? string.Empty);
            request.SetSessionKey(settingsService.SessionKeyForSync ?? string.Empty);
            // BuildPartial skips the protocol buffer check for required fields; OnVerifyCompleted
            // expects onCompleted back as the event's UserState.
            licenseClient.VerifyAsync(request.BuildPartial(), onCompleted);
        }

        public void CreateLicense(string productId)
        {
            // No callback is passed, so the outcome shows only through LicenseChanged; the same
            // holds for the two calls below.
            VerifyAsync(null);
        }

        public void CreateRestoredLicense(DateTime expiresDate, LicenseType type, string restoredTransactionReceipt = "",
            bool renewable = false, bool restored = false)
        {
            VerifyAsync(null);
        }

        public void ProlongateRestoredLicense(int months)
        {
            VerifyAsync(null);
        }

        public string GetPremiumProfileAttribute()
        {
            // An expired licence of any type still yields Free, because HasLicense is false.
            return HasLicense ? LicenseType.ToString() : "Free";
        }

        private void OnVerifyCompleted(object sender, VerifyCompletedEventArgs e)
        {
            // An error, a cancellation or a missing reply leaves the current licence in place;
            // otherwise a reply that is not OK or carries no licence clears it.
            if (e.Error == null && !e.Cancelled && e.HasResponse)
            {
                SetLicense(e.Result == Result.OK && e.Response.HasLicense ? ParseLicense(e.Response.License) : null);
            }

            // Runs after SetLicense, so LicenseChanged handlers have already run when the caller's
            // callback sees the result.
            var callback = e.UserState as Action<VerifyCompletedEventArgs>;
            callback.SafeRaise(e);
        }

        private LicenseInfo ParseLicense(Google.ProtocolBuffers.ByteString data)
        {
            try
            {
                return LicenseInfo.ParseFrom(data);
            }
            catch (Exception ex)
            {
                // An unreadable licence is logged and treated as none, which clears the stored
                // one.
                logger.Report(ex, "LicenseManager :: ParseLicense");
                return null;
            }
        }

        private void SetLicense(LicenseInfo newLicense)
        {
            lock (lockObject)
            {
                // Skipping null over null avoids a needless save and a LicenseChanged event.
                if (license == null && newLicense == null)
                {
                    return;
                }

                license = newLicense;
                if (newLicense == null)
                {
                    licenseRepository.SaveLicense(null);
                }
                else
                {
                    using (var stream = new MemoryStream())
                    {
                        newLicense.WriteTo(stream);
                        // The bytes are encrypted with DeviceUid as the key, so LoadLicense must
                        // decrypt with the same DeviceUid.
                        licenseRepository.SaveLicense(cryptService.Encrypt(stream.ToArray(), settingsService.DeviceUid));
                    }
                }
            }

            LicenseChanged();
        }

        private LicenseInfo LoadLicense()
        {
            byte[] stored = licenseRepository.GetLicense();
            byte[] data;
            // A missing or undecryptable record starts the app without a licence, which
            // LicenseType reports as Trial.
            if (stored == null || !cryptService.TryDecrypt(stored, settingsService.DeviceUid, out data))
            {
                return null;
            }

            try
            {
                return LicenseInfo.ParseFrom(data);
            }
            catch (Exception ex)
            {
                logger.Report(ex, "LicenseManager :: LoadLicense");
                return null;
            }
        }
    }
}

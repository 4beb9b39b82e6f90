/*
 * Exposes the current license state and operations that create, restore, prolong, verify or remove
 * it. The state covers type, expiry, renewal, restore flags and receipt. LicenseChanged lets
 * listeners react to changes in that state.
 */
namespace EvdeRen.Logic.License
{
    using System;

    using Proto;

    public interface ILicenseManager
    {
        event Action LicenseChanged;

        LicenseType LicenseType { get; }

        bool Restored { get; }

        bool AutoRenewable { get; }

        string RestoredTransactionReceipt { get; }

        bool HasLicense { get; }

        bool IsAboutToExpire { get; }

        int DaysToExpire { get; }

        DateTime ExpireDate { get; }

        void KillRestoredLicense();

        /// <summary>
        /// Verification is asynchronous; its outcome reaches the caller only through the
        /// onCompleted callback.
        /// </summary>
        void VerifyAsync(Action<VerifyCompletedEventArgs> onCompleted);

        void CreateLicense(string productId);

        /// <summary>
        /// The receipt defaults to an empty string, and both flags default to false.
        /// </summary>
        void CreateRestoredLicense(DateTime expiresDate, LicenseType type,
                                   string restoredTransactionReceipt = "",
                                   bool renewable = false, bool restored = false);

        void ProlongateRestoredLicense(int months);

        string GetPremiumProfileAttribute();
    }
}

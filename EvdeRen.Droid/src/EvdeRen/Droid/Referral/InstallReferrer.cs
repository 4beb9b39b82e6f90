/*
 * Saves the install referral string in settings storage under a fixed key and reads it back from
 * there.
 */
using EvdeRen.Logic;

namespace EvdeRen.Droid.Referral
{
    public class InstallReferrer : IInstallReferrer
    {
	    public const string WalletReferralString = "Wallet";
        private const string InstallReferralString = "install_referral_string";

        private readonly ISettingsStorage settingsStorage;

        public InstallReferrer(ISettingsStorage settingsStorage)
        {
            this.settingsStorage = settingsStorage;
        }

        public void SaveInstalledReferrerString(string referrralString)
        {
            settingsStorage.SetString(InstallReferralString, referrralString);
        }

	    public string GetInstalledReferrerString()
        {
            return settingsStorage.GetString(InstallReferralString);
        }
    }
}

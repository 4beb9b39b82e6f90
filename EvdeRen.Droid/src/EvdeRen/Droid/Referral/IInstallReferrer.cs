/*
 * Setter and getter pair for the install referrer string.
 */
namespace EvdeRen.Droid.Referral
{
	public interface IInstallReferrer
	{
		void SaveInstalledReferrerString(string referralString);

		string GetInstalledReferrerString();
	}
}

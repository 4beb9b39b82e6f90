/*
 * Listener for the three SMS wizard values: category uid, bank address and card number, each
 * reported on its own when it changes.
 */
namespace EvdeRen.Droid
{
	public interface ISmsWizardStateListener
	{
		void OnCategoryUidChanged(string categoryUid);

		void OnBankAddressChanged(string bankAddress);

		void OnCardNumberChanged(string cardNumber);
	}
}

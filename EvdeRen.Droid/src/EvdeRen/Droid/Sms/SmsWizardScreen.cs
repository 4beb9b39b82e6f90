/*
 * Wizard steps by declaration order: Category 0, Bank 1, Number 2.
 */
namespace EvdeRen.Droid.Sms
{
	public enum SmsWizardScreen
	{
		Category,
		Bank,
		Number
	}
}

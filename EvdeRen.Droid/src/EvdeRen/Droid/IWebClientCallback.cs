/*
 * Callback pair that marks when web content starts loading and when it finishes.
 */
namespace EvdeRen.Droid
{
	public interface IWebClientCallback
	{
		void OnLoadingFinished();

		void OnLoadingStarted();
	}
}

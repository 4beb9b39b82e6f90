/*
 * Presenter contract for a statistic card: draw it, give its title, and switch statistic type from
 * a dialog's tag and the chosen item position.
 */
namespace EvdeRen.Droid.Feed.Presenter
{
	public interface IStatisticCardPresenter
	{
		void Render();

		string GetStatisticTitle();

		void SwitchStatisticType(string dialogTag, int position);
	}
}

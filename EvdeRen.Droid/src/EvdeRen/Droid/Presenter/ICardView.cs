/*
 * View side of a card presenter: show a loading state, a linear statistic chart, or a picker
 * dialog listing the given item strings.
 */
namespace EvdeRen.Droid.Presenter
{
	public interface ICardView
	{
		void ShowLoading();

		void ShowStatisticLinearChart();

		void ShowStatisticTypePickerDialog(string[] items);
	}
}

/*
 * Presents a statistics card in the feed by driving a statistics controller: it picks a statistic
 * type, reloads data, converts the result into linear chart models and tells the card view when to
 * show a loader or the chart. Render loads expense categories synchronously only when no
 * statistics exist yet, while SwithStatisticType reloads asynchronously for a chosen type.
 * GetStatisticTitle maps the controller's current type to localized text.
 */
using System.Collections.Generic;
using Logic.Statistics;
using Data.Statistics;
using EvdeRen.Droid.Statistics.Converter;
using System.Diagnostics;
using System.Linq;
using EvdeRen.Droid.Statistics.Models;
using Logic.Extensions;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Feed.Presenter
{
    public class StatisticCardPresenter : IStatisticCardPresenter
    {
        private readonly IStatisticToLinearChartModelsConverter statisticToLinearChartModelsConverter;
        private readonly IStatisticsController statisticsController;
        private readonly EvdeRen.Droid.Presenter.ICardView cardView;

        /// <summary>
        /// The converter is built here with a colour generator taken from the container, while the
        /// controller itself is taken from the container.
        /// </summary>
        public StatisticCardPresenter(EvdeRen.Droid.Presenter.ICardView cardView)
        {
            this.cardView = cardView;
            this.statisticToLinearChartModelsConverter = new StatisticToLinearChartModelsConverter(IoCContainer.Container.Resolve<IColorGenerator>());
            this.statisticsController = IoCContainer.Container.Resolve<IStatisticsController>();
        }

        public void Render()
        {
            // A reload runs here only on first use; once CurrentStatistics holds data, Render
            // converts whatever type was loaded last.
            if (this.statisticsController.CurrentStatistics == null)
            {
                var sw = System.Diagnostics.Stopwatch.StartNew();
                this.statisticsController.OptionsManager.StatisticType = StatisticType.ExpensesCategories;
                this.statisticsController.ReloadStatistics();
                sw.Stop();
                System.Console.WriteLine(string.Format(
                    " ************* StatisticCardRenderer :: statisticController.ReloadStatistic() ms = {0}",
                    sw.ElapsedMilliseconds));    
            }
            var sw1 = System.Diagnostics.Stopwatch.StartNew();
            var linearChartModels = this.statisticToLinearChartModelsConverter.Convert(this.statisticsController.CurrentStatistics);
            sw1.Stop();
            System.Console.WriteLine(string.Format(" ************* StatisticCardRenderer :: statisticToLinearChartModelsConverter.Convert ms = {0}", sw1.ElapsedMilliseconds));
            
            var statisticTitles = new List<string>();
            // Casts the integers 0 to 4 to StatisticType, so which members they name depends on
            // the enum's underlying values; Distinct then drops repeated titles and keeps them in
            // first-seen order.
            for (int i = 0; i < 5; i++)
            {
                var s = ((StatisticType)i).ToDetailedTitle();
                statisticTitles.Add(s);
            }
            statisticTitles = statisticTitles.Distinct().ToList();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it, and exceptions after the await are not
        /// passed back to them. The pending reload is cancelled before the type changes, the new
        /// reload starts before ShowLoading, and the chart is shown only once that task completes.
        /// </summary>
        public async void SwithStatisticType(StatisticType statisticType)
        {
            this.statisticsController.CancelReloading();
            this.statisticsController.OptionsManager.StatisticType = statisticType;
            var taskReload = statisticsController.ReloadStatisticsAsync();

            cardView.ShowLoading();
            var res = await taskReload;
            cardView.ShowStatisticLinearChart();
        }

        public string GetStatisticTitle()
        {
            var result = string.Empty;
            var type = this.statisticsController.OptionsManager.StatisticType;
            // Only five types have a localized title; any other value, such as ExpensesTags or
            // IncomesTags, falls to default and gets a fixed literal.
            switch (type)
            {
                case StatisticType.ExpensesAndIncomes:
                    result = Text.Current.IncomesAndExpenses;
                    break;
                case StatisticType.ExpensesCategories:
                    result = Text.Current.Expenses;
                    break;
                case StatisticType.InStock:
                    result = Text.Current.InStock;
                    break;
                case StatisticType.IncomesCategories:
                    result = Text.Current.Incomes;
                    break;
                case StatisticType.NetWorth:
                    result = Text.Current.NetWorth;
                    break;
                default:
                    result = "Trololo i am driver nlo";
                    break;
            }
            return result;
        }

        public void SwitchStatisticType(string dialogTag, int position)
        {
        }

    }
}

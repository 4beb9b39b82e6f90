/*
 * Times how long the statistics controller takes to reload each of five statistic types when a
 * button is pressed, and shows the timings on screen and in the console. For each type, the click
 * handler sets the type on the controller's options, reloads synchronously and stops a stopwatch,
 * always in the same order.
 */
using System.Diagnostics;

using Android.App;

using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using EvdeRen.Logic;

using Data.Statistics;

using Logic.Statistics;

namespace EvdeRen.Droid
{
    [Activity(Label = "DeveloperActivity")]
    public class DeveloperActivity : AppCompatActivity
    {
        public DeveloperActivity()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before FindViewById, because that call looks for the button
            // and the text view in this layout.
            this.SetContentView(Resource.Layout.Developer);

            var btnReload = this.FindViewById<Button>(Resource.Id.btn_reload);
            var text = this.FindViewById<TextView>(Resource.Id.statistics_reload_time);

            // Resolved once here and captured by the click handler, so every click reuses this
            // controller instance.
            var statisticsController = IoCContainer.Container.Resolve<IStatisticsController>();
            btnReload.Click += (sender, e) =>
            {
                // The type has to be set before ReloadStatistics so that the reload and its timing
                // belong to this type; the type set last, IncomesTags, stays on OptionsManager
                // after the click.
                statisticsController.OptionsManager.StatisticType = StatisticType.ExpensesAndIncomes;
                var sw = Stopwatch.StartNew();
                statisticsController.ReloadStatistics();
                sw.Stop();
                // Text is appended, not replaced, so results from repeated clicks pile up; this
                // first entry has no leading newline, so it continues the previous click's last
                // line.
                text.Text += string.Format(" ReloadStatistic, ExpensesAndIncomes ms = {0}", sw.ElapsedMilliseconds);
                System.Console.WriteLine(string.Format(" ReloadStatistic, ExpensesAndIncomes ms = {0}", sw.ElapsedMilliseconds));

                // Restart zeroes the elapsed time and starts again, so each figure covers only the
                // reload after it, not the running total.
                sw.Restart();
                statisticsController.OptionsManager.StatisticType = StatisticType.ExpensesCategories;
                statisticsController.ReloadStatistics();
                sw.Stop();
                text.Text += string.Format("\n ReloadStatistic, ExpensesCategories ms = {0}", sw.ElapsedMilliseconds);
                System.Console.WriteLine(string.Format(" ReloadStatistic, ExpensesCategories ms = {0}", sw.ElapsedMilliseconds));

                sw.Restart();
                statisticsController.OptionsManager.StatisticType = StatisticType.ExpensesTags;
                statisticsController.ReloadStatistics();
                sw.Stop();
                text.Text += string.Format("\n ReloadStatistic, ExpensesTags ms = {0}", sw.ElapsedMilliseconds);
                System.Console.WriteLine(string.Format(" ReloadStatistic, ExpensesTags ms = {0}", sw.ElapsedMilliseconds));

                sw.Restart();
                statisticsController.OptionsManager.StatisticType = StatisticType.IncomesCategories;   
                statisticsController.ReloadStatistics();
                sw.Stop();
                text.Text += string.Format("\n ReloadStatistic, IncomesCategories ms = {0}", sw.ElapsedMilliseconds);
                System.Console.WriteLine(string.Format(" ReloadStatistic, IncomesCategories ms = {0}", sw.ElapsedMilliseconds));

                sw.Restart();
                statisticsController.OptionsManager.StatisticType = StatisticType.IncomesTags;
                statisticsController.ReloadStatistics();
                sw.Stop();
                text.Text += string.Format("\n ReloadStatistic, IncomesTags ms = {0}", sw.ElapsedMilliseconds);
                System.Console.WriteLine(string.Format(" ReloadStatistic, IncomesTags ms = {0}", sw.ElapsedMilliseconds));
                sw.Restart();    
            };
        }
    }
}

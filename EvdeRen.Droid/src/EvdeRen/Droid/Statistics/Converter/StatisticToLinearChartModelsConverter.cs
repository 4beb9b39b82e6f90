/*
 * Turns statistic series into chart series. Each statistic becomes one model, coloured by its
 * colour index, with one point per value labelled with a short period name. ConvertForVolumeChart
 * also stacks the series, so each point adds the previous series' running total for the same
 * period.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvdeRen.Droid.Statistics.Models;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Data;
using Logic.Statistics;

namespace EvdeRen.Droid.Statistics.Converter
{
    public class StatisticToLinearChartModelsConverter : IStatisticToLinearChartModelsConverter
    {
        private readonly IColorGenerator _colorGenerator;

        public StatisticToLinearChartModelsConverter(IColorGenerator colorGenerator)
        {
            _colorGenerator = colorGenerator;
        }

        public List<LinearChartModel> Convert(IEnumerable<global::Logic.Statistics.Statistic> statisticList)
        {
            var list = new List<LinearChartModel>();

            foreach (var statistic in statisticList)
            {
                var model = new LinearChartModel();
                model.color = _colorGenerator.ColorFromIndex(statistic.ColorIndex);
                model.Values = statistic.Values.Select(value => new LinearChartValue(value.Amount, value.Period, GetShortFormattedPeriodName(value.Period))).ToList();
                list.Add(model);
            }

            return list;
        }

        public List<LinearChartModel> ConvertForVolumeChart(IEnumerable<global::Logic.Statistics.Statistic> statisticList)
        {
            var list = new List<LinearChartModel>();

            foreach (var statistic in statisticList)
            {
                var model = new LinearChartModel();
                model.color = _colorGenerator.ColorFromIndex(statistic.ColorIndex);
                // Read before the current model is added, so this is the previous series, which
                // already holds accumulated totals: amounts 10, 5 and 2 for one period become 10,
                // 15 and 17. First throws if the previous series has no point for a period this
                // one has.
                var lastModel = list.LastOrDefault();
                model.Values = statistic.Values.Select(value => new LinearChartValue(value.Amount + (lastModel == null ? 0 : lastModel.Values.First(point => point.Period.Equals(value.Period)).Amount),
                    value.Period,
                    GetShortFormattedPeriodName(value.Period)))
                    .ToList();
                list.Add(model);
            }

            return list;
        }

        private string GetShortFormattedPeriodName(DateInterval interval)
        {
            // A range that starts on day 1 and whose inclusive end is exactly one month later is
            // labelled as a month in MMMyy form, with an apostrophe inserted at index 3 and the
            // text upper-cased. Any other range is labelled by its exclusive end as dd.MM.yy.
            if(interval.StartDateInclude.Day == 1 && interval.StartDateInclude.AddMonths(1) == interval.EndDateInclude)
            {
                return interval.StartDateInclude.ToString("MMMyy", CultureInfo.CreateSpecificCulture(Text.Language)).Insert(3, "'").ToUpper();
            }

            return interval.EndDateExclude.ToString("dd.MM.yy", CultureInfo.CreateSpecificCulture(Text.Language)).ToUpper();
        }
    }
}

/*
 * Contract for chart and statistic display options, with reload callbacks, a reset, an update
 * driven by a category and a flag telling whether a pie chart is available.
 */
using System;
using EvdeRen.Data;
using Data.Statistics;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Statistics
{
    public interface IStatisticOptionsManager
    {
        Action ShouldReloadStatistics { get; set; }

        Action ShouldReloadFeed { get; set; }

        ChartType ChartType { get; set; }

        StatisticType StatisticType { get; set; }

        StatisticPeriodType StatisticPeriodType { get; set; }

        AdditionalStatisticType AdditionalStatisticType { get; set; }

        /// <summary>
        /// Takes a whole Category rather than a uid.
        /// </summary>
        void UpdateByCategory(Category category);

        void Reset(bool silent);

        bool PieChartAvalible { get; }

        bool Detailed { get; set; }
    }
}

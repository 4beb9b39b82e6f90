/*
 * Contract for a controller exposing current statistics, their period and duration, and the
 * options and filters managers; it reloads synchronously or through a Task of bool, can cancel a
 * reload, and raises events when statistics or feed filters change.
 */
using System;
using System.Collections.Generic;
using Evderen.Services.CommonLogic.Common;
using Evderen.Services.CommonLogic.Enums;
using System.Threading.Tasks;

namespace Logic.Statistics
{
    public interface IStatisticsController
    {
        event Action StatisticsFilterChanged;
        event Action FeedFilterChanged;

        IEnumerable<Statistic> CurrentStatistics { get; }

        DurationOfPeriod DurationOfPeriod { get; }

        IStatisticOptionsManager OptionsManager { get; }

        IStatisticFiltersManager FiltersManager { get; }

        DateInterval CurrentPeriod { get; set; }

        bool TagStatisticAvailable { get; }

        void ReloadStatistics();

        void CancelReloading();

        void ToDefault();

        /// <summary>
        /// Variant of the default reset that also takes a category uid.
        /// </summary>
        void ToDefaultWithCategory(string categoryUid);

        void InvokeStatisticsFilterChanged();

        void InvokeFeedFilterChanged();

        Task<bool> ReloadStatisticsAsync();

        FeedFilter GetFeedFilter();
    }
}

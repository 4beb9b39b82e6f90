/*
 * Logs analytics events, revenue and timed events, keyed by AnalyticEventEnum.
 */
using System;
using System.Collections.Generic;

namespace EvdeRen.Logic
{
    public interface IAnalyticsService
    {
        void LogEvent(AnalyticEventEnum eventName, Dictionary<string, string> param = null);
        void LogRevenue(double revenue, string currency, string transactionId);
        void StartTimedEvent(AnalyticEventEnum eventName);
        /// <summary>
        /// Pairs with StartTimedEvent for the same event name.
        /// </summary>
        void EndTimedEvent(AnalyticEventEnum eventName);
    }
}

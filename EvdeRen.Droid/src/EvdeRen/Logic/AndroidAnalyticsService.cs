/*
 * Implements IAnalyticsService by sending each event to FlurryAgent, AmplitudeClient and the
 * app-level CKApp.App.UxZoom client, revenue to AmplitudeClient only, and timed events to UxZoom
 * only. The event, revenue and timed-event methods catch their own exceptions and report them
 * through ILogger instead of throwing. currencyService is used only to convert revenue to US
 * dollars.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Amplitude.Api;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Droid;
using EvdeRen.Logic.Services;
using Flurry.Analytics;
using Org.Json;

namespace EvdeRen.Logic
{
    public class AndroidAnalyticsService : IAnalyticsService
    {
        private readonly ICurrencyService currencyService;
        private readonly ILogger logger;

        public AndroidAnalyticsService(ICurrencyService currencyService, ILogger logger)
        {
            this.logger = logger;
            this.currencyService = currencyService;
        }

        /// <summary>
        /// This string-parameter overload sends nothing to analytics and only reports to the logger
        /// that it was called.
        /// </summary>
        public void LogEvent(AnalyticEventEnum eventName, string param)
        {
            logger.Report(new Exception(), "Android using wrong LogEvent method override");
        }

        /// <summary>
        /// Without parameters the event goes out bare, and UxZoom gets an empty dictionary. With
        /// parameters the dictionary is passed as is, or wrapped in a JSONObject for
        /// AmplitudeClient. A failure in one client skips the remaining calls and is logged with
        /// the event name and parameters.
        /// </summary>
        public void LogEvent(AnalyticEventEnum eventName, Dictionary<string, string> param = null)
        {
            try
            {
                if (param == null)
                {
                    FlurryAgent.LogEvent(eventName.GetName());
                    AmplitudeClient.Instance.LogEvent(eventName.GetName());
                    CKApp.App.UxZoom.LogEvent(eventName.GetName(), new Dictionary<string, string>());
                }
                else
                {
                    FlurryAgent.LogEvent(eventName.GetName(), param);
                    AmplitudeClient.Instance.LogEvent(eventName.GetName(), new JSONObject(param));
                    CKApp.App.UxZoom.LogEvent(eventName.GetName(), param);
                }
                Console.WriteLine($"***** LogEvent::{eventName.GetName()}, params = {param} *****");
            }
            catch (Exception ex)
            {
                logger.Report(ex, string.Format("AnalyticService::LogEvent, event= {0}, param = {1}", eventName.GetName(), param));
            }
        }

        public void LogRevenue(Double revenue, string currency, string transactionId)
        {
            try
            {
                // The revenue is converted to USD and then logged as a quantity of 1 under the
                // transaction id.
                var convertedToUSD = currencyService.ConvertToAnotherCurrency(Convert.ToDecimal(revenue), currency, "USD");
                AmplitudeClient.Instance.LogRevenue(transactionId, 1, Convert.ToDouble(convertedToUSD));
            }
            catch (Exception e)
            {
                logger.Report(e, " AndroidAnalyticService :: LogRevenue ");   
            }
            
        }

        public void StartTimedEvent(AnalyticEventEnum eventName)
        {
            try
            {
                CKApp.App.UxZoom.StartEvent(eventName.GetName());
            }
            catch (Exception ex)
            {
                logger.Report(ex, " AndroidAnalyticSerivce :: StartTimedEvent");
            }
        }

        public void EndTimedEvent(AnalyticEventEnum eventName)
        {
            try
            {
                CKApp.App.UxZoom.StopEvent(eventName.GetName());
            }
            catch (Exception ex)
            {
                logger.Report(ex, " AndroidAnalyticSerivce :: EndTimedEvent");
            }
        }
    }
}

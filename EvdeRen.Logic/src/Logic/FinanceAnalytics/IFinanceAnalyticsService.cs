/*
 * Requests an analytics url asynchronously; AnalyticUrlReceived delivers a string and a bool.
 * Social image data and its url are read-only.
 */
namespace Logic.FinanceAnalytics
{
    using System;

    public interface IFinanceAnalyticsService
    {
        byte[] SocialImageData { get; }

        string SocialImageUrl { get; }

        event Action<string, bool> AnalyticUrlReceived;

        void RequestAnalyticUrlAsync();
    }
}

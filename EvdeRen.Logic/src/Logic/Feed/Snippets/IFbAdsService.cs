/*
 * Returns the ad snippets that are already loaded for the feed.
 */
namespace Logic.Feed.Snippets
{
    using System.Collections.Generic;

    using EvdeRen.Data.Feed;

    public interface IFbAdsService
    {
        IEnumerable<FeedSnippet> GetLoadedAds();
    }
}

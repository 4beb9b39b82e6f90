/*
 * Implements the ads service without loading any ads. Each method only writes a line to the
 * console. GetLoadedAds returns an empty list, so the snippet builder receives no ad snippets from
 * it.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data.Feed;
using Evderen.Services.CommonLogic.Enums;

namespace Logic.Feed.Snippets
{
   public class AndroidFbAdsService: IFbAdsService
   {
      const string Tag = "AndroidFbAdsService";

      public AndroidFbAdsService()
      {
      }

      #region IFbAdsService implementation

      public void ReloadAllAds()
      {
         Console.WriteLine("ReloadAllAds");
      }

      public void ReloadInvalidAds()
      {
         Console.WriteLine("ReloadAllAds");
      }


      public IEnumerable<FeedSnippet> GetLoadedAds()
      {
         Console.WriteLine("ReloadAllAds");
         return new List<FeedSnippet>();
      }

      #endregion
   }

}

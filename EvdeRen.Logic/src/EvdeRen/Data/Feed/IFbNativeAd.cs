/*
 * Contract for a native ad that loads on request, reports success or failure through events, and
 * exposes its text fields.
 */
using System;

namespace EvdeRen.Data.Feed
{
   public interface IFbNativeAd
   {
      event Action<IFbNativeAd> AdDidLoad;
      event Action<IFbNativeAd, string> AdDidFail;
      string PlacementId { get; }
      string Title { get; }
      string Body { get; }
      string CallToAction { get; }
      void LoadAd();
      bool IsAdValid { get; }
   }
}

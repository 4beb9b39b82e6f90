/*
 * Builds at most one feed card of snippets, placed at 01:00 on the day before the latest
 * transaction, and only when that day falls inside the requested period. Each Get…Snippets method
 * reads settings or license flags and returns an empty list when its kind of snippet should not
 * appear. BuildCards concatenates all sources and orders them by Priority. GetDate caps
 * transaction dates later than the injected clock's Now at Now, so a future-dated transaction
 * cannot push the card forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using Logic.Feed.Cards;
using Logic.Feed.Snippets;

namespace Logic.Feed.Builders
{
	public class FeedSnippetsCardsBuilder : IFeedSnippetsCardsBuilder
	{
		public FeedSnippetsCardsBuilder (IPromoCardsService promoSnippetsService,
                                       IFbAdsService fbSnippetsService,
                                       ISettingsService settingsService,
                                       ILicenseManager licenseManager,
                                       Services.CommonLogic.Common.IDateTimeService dateTimeService)
		{
			_promoSnippetsService = promoSnippetsService;
			_fbSnippetsService = fbSnippetsService;
			_settingsService = settingsService;
			_licenseManager = licenseManager;
         _dateTimeService = dateTimeService;
		}

      
      
		public IList<FeedSnippetsCard> BuildCards(DateInterval forPeriod, DateTime latestTransactionDate)
		{
			var cards = new List<FeedSnippetsCard> ();

			// The period is treated as half-open. A card date equal to StartDateInclude is
			// accepted, but one equal to EndDateInclude is rejected, so the card lands in exactly
			// one of two adjacent periods.
			if (GetDate (latestTransactionDate) < forPeriod.StartDateInclude || GetDate (latestTransactionDate) >= forPeriod.EndDateInclude) 
			{
				return cards;
			}

			var snippets = new List<FeedSnippet> ();
			snippets.AddRange (GetAdSnippets ());
			snippets.AddRange (GetNewsSnippets ());
			snippets.AddRange (GetPremiumSnippets ());
			snippets.AddRange (GetFbAdSnippets ());
			snippets.AddRange (GetSubscriptionSnippets ());
			snippets.AddRange (GetShareSnippets ());
			snippets.AddRange (GetRateUsSnippets ());
			snippets.AddRange (GetFinanceAnalyticSnippets ());
			snippets.AddRange (GetGoalSnippets ());



			// With every source suppressed or empty, the result is an empty list rather than a
			// card with no snippets.
			if (snippets.Count == 0) {
				return cards;
			}

			var card = new FeedSnippetsCard ();
			card.Date = GetDate (latestTransactionDate);
			// OrderBy is stable, so snippets with equal Priority, such as the three premium ones
			// at 5, keep the order in which they were added above. The sort is deferred and runs
			// each time Snippets is enumerated.
			card.Snippets = snippets.OrderBy (snippet => snippet.Priority);
			cards.Add (card);


			return cards;
		}


      /// <summary>
      /// Takes the calendar date, steps back one day and adds one hour. A transaction at 15:30 on
      /// some day yields 01:00 of the previous day. A transaction after Now yields 01:00 of
      /// yesterday relative to Now.
      /// </summary>
      DateTime GetDate(DateTime latestTransactionDate)
      {
         return latestTransactionDate > _dateTimeService.Now 
                                        ? _dateTimeService.Now.Date.AddDays(-1).AddHours(1)
                                        : latestTransactionDate.Date.AddDays(-1).AddHours(1);
      }

		IEnumerable<FeedSnippet> GetPremiumSnippets ()
		{

			var snippets = new List<FeedSnippet> ();
			// Licensed users get no premium upsell snippets at all.
			if (_licenseManager.HasLicense) 
			{
				return snippets;
			}

			var snippet = new FeedSnippet ();
			snippet.Title = Text.Current.PremiumYear;
			snippet.Priority = 5;
			snippet.Type = FeedSnippetType.Fake3;
			snippets.Add (snippet);



			snippet = new FeedSnippet ();
			snippet.Title = Text.Current.PremiumUlimit;
			snippet.Priority = 5;
			snippet.Type = FeedSnippetType.Fake4;
			snippets.Add (snippet);

			snippet = new FeedSnippet ();
			snippet.Title = Text.Current.PremiumMonth;
			snippet.Priority = 5;
			snippet.Type = FeedSnippetType.Fake2;
			snippets.Add (snippet);


			return snippets;

		}

		IEnumerable<FeedSnippet> GetFbAdSnippets ()
		{
			// HideAds suppresses the platform ad snippets without querying the ads service.
			if (_settingsService.HideAds) 
			{
				return new List<FeedSnippet> ();
			}
			return _fbSnippetsService.GetLoadedAds ();
		}


		IEnumerable<FeedSnippet> GetAdSnippets ()
		{
			if (_settingsService.HideAds) 
			{
				return new List<FeedSnippet> ();
			}
			// Promo snippets are dropped both by HideAds and individually by their Hidden flag.
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Promo).Where (s => !s.Hidden);
		}


		IEnumerable<FeedSnippet> GetNewsSnippets ()
		{
			// News is filtered neither by HideAds nor by Hidden.
			return _promoSnippetsService.GetSnippets (FeedSnippetType.News);
		}


		IEnumerable<FeedSnippet> GetSubscriptionSnippets ()
		{
			// The newsletter prompt appears only when no newsletter email is stored, there is no
			// license and ads are not hidden. Any one of these conditions suppresses it.
			if (!string.IsNullOrEmpty(_settingsService.EmailForNewsletter) ||
				_licenseManager.HasLicense || _settingsService.HideAds)
			{
				return new List<FeedSnippet>();
			}
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Fake6).Where (s => !s.Hidden);
		}


		IEnumerable<FeedSnippet> GetShareSnippets ()
		{
			if (_settingsService.HideAds) 
			{
				return new List<FeedSnippet> ();
			}
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Fake7).Where (s => !s.Hidden);
		}

		IEnumerable<FeedSnippet> GetRateUsSnippets ()
		{
			// Rate-us snippets ignore HideAds and are filtered only by Hidden.
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Fake8).Where (s => !s.Hidden);
		}

		IEnumerable<FeedSnippet> GetFinanceAnalyticSnippets ()
		{
			// Unlike most sources, neither HideAds nor Hidden is applied here or in
			// GetGoalSnippets.
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Fake9);
		}

		IEnumerable<FeedSnippet> GetGoalSnippets ()
		{
			return _promoSnippetsService.GetSnippets (FeedSnippetType.Fake10);
		}

		readonly IPromoCardsService _promoSnippetsService;
		readonly IFbAdsService _fbSnippetsService;
		readonly ISettingsService _settingsService;
		readonly ILicenseManager _licenseManager;
      readonly Services.CommonLogic.Common.IDateTimeService _dateTimeService;
	}

}

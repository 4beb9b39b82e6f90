/*
 * Fetches promo cards from the server in the user's language and merges them into the local
 * snippet repository. LoadPromoCards first clears local cards if the language has changed. It then
 * sends a request carrying the last server timestamp and the Android platform. When the request
 * completes, OnGetCardsCompleted runs Merge, stores the new language and timestamp, and raises
 * Downloaded with the number of cards kept. Settings hold the shared language and timestamp state
 * between loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data.Feed;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;
using Proto;

namespace Logic.Feed.Snippets
{
    public class PromoCardsService : CardsServiceClient, IPromoCardsService
    {
        private IPromoSnippetsRepository _promoSnippetsRepository;
        private ISettingsService _settingsService;
        /// <summary>
        /// Static, so it is shared by every instance; it is set once a request is sent and cleared
        /// when the completion handler runs, whatever the response.
        /// </summary>
        private static bool _loadingInProgress;

        private readonly IProtoConverter protoConverter;

        public PromoCardsService(IPromoSnippetsRepository feedSnippetsRepository,
            ISettingsService settingsService,
            IProtoConverter protoConverter
            )
        {
            this.protoConverter = protoConverter;
            _settingsService = settingsService;
            _promoSnippetsRepository = feedSnippetsRepository;
            // Every completed request is routed to OnGetCardsCompleted, which does the merge and
            // updates settings.
            GetCardsCompleted += OnGetCardsCompleted;
        }

        public CardPlatform CardPlatform { get; set; }

        public void LoadPromoCards()
        {
            if (_loadingInProgress)
            {
                return;
            }
            // Merge keeps only snippets whose Platform flags include this value, so it must be set
            // before the response arrives.
            CardPlatform = CardPlatform.Android;
            // This runs before the request is built, so after a clear the request carries the
            // zeroed timestamp.
            if (SystemLanguageChanged())
            {
                //language changed by user

                RemovePromoCards();
            }

            // "default" means follow the system language; for example, "default" with
            // SystemLanguage "de" gives "de", while "fr" gives "fr" whatever the system language
            // is.
            string systemLanguage = _settingsService.ApplicationLanguage == "default" ? _settingsService.SystemLanguage : _settingsService.ApplicationLanguage;

            var request = CardsRequest.CreateBuilder();
            request.SetLastServerTimestamp(_settingsService.PromoCardsLastServerTS);
            request.SetLanguage(systemLanguage);
            request.AddRangeCardTypes(new List<int> { }); //ignoring cards
            request.AddRangeCardPlatform(new[] { (int)CardPlatform });
            // The protobuf BuildPartial builds the message without checking that required fields
            // are set.
            GetCardsAsync(request.BuildPartial());

            _loadingInProgress = true;
        }

        public event Action<int> Downloaded = (a) => { };

        private void OnGetCardsCompleted(object sender, GetCardsCompletedEventArgs e)
        {
            // The flag is cleared before validation, so an invalid or empty response still allows
            // a new load.
            _loadingInProgress = false;

            if (!ResponseValidator.IsValid(e))
            {
                return;
            }

            if (e.Response.CardsList == null)
                return;

            var cards = e.Response.CardsList;
            var feedSnippets = cards.Select(protoConverter.ToFeedSnippet);
            var count = Merge(feedSnippets);

            string systemLanguage = _settingsService.ApplicationLanguage == "default" ? _settingsService.SystemLanguage : _settingsService.ApplicationLanguage;
            // The language and timestamp are saved only after a valid response, and the next
            // request sends this timestamp.
            _settingsService.PromoCardsLanguage = systemLanguage;
            _settingsService.PromoCardsLastServerTS = e.Response.ServerTimeStamp;
            // The count covers inserted and updated cards, not deletions.
            Downloaded(count);
        }

        private int Merge(IEnumerable<FeedSnippet> snippets)
        {
            int count = 0;
            foreach (var snippet in snippets)
            {
                if (snippet.Platform.HasFlag(CardPlatform))
                {
                    var local = _promoSnippetsRepository.Get(snippet.UId);
                    // A priority of 0 becomes 2147483647, which puts such a card after every card
                    // with an explicit priority; other values are unchanged.
                    snippet.Priority = snippet.Priority == 0 ? Int32.MaxValue : snippet.Priority;
                    if (local != null)
                    {
                        // A deletion is applied only to a card that is stored locally; a deleted
                        // card that is not stored is ignored.
                        if (snippet.IsDeleted)
                        {
                            _promoSnippetsRepository.Delete(snippet);
                        }
                        else
                        {
                            // Keeps the user's hidden choice when the server sends a newer copy.
                            snippet.Hidden = local.Hidden;
                            _promoSnippetsRepository.Update(snippet);
                            count++;
                        }
                    }
                    else if (!snippet.IsDeleted)
                    {
                        _promoSnippetsRepository.Insert(snippet);
                        count++;
                    }
                }
            }
            return count;
        }

        public IEnumerable<FeedSnippet> GetSnippets(params FeedSnippetType[] types)
        {
            return _promoSnippetsRepository.GetSnippets(types);
        }

        public void HideSnippet(string uid)
        {
            var snippet = _promoSnippetsRepository.Get(uid);
            HideSnippet(snippet);
        }

        public void HideSnippet(FeedSnippet snippet)
        {
            snippet.Hidden = true;
            _promoSnippetsRepository.Update(snippet);
        }

        public void RemovePromoCards()
        {
            // Both timestamps are reset to 0 along with the store, so the next request starts from
            // zero.
            _settingsService.PromoCardsSyncTimestamp = 0;
            _settingsService.PromoCardsLastServerTS = 0;
            _promoSnippetsRepository.Clear();
        }

        private bool SystemLanguageChanged()
        {
            // No stored language means no cards have been saved yet, so there is nothing to clear.
            if (string.IsNullOrEmpty(_settingsService.PromoCardsLanguage))
            {
                return false;
            }
            string systemLanguage = _settingsService.ApplicationLanguage == "default" ? _settingsService.SystemLanguage : _settingsService.ApplicationLanguage;
            bool changed = systemLanguage != _settingsService.PromoCardsLanguage;
            return changed;
        }

        public void UpdateCardsVisibility(bool hide)
        {
            _promoSnippetsRepository.UpdateVisibility(hide);
        }
    }
}

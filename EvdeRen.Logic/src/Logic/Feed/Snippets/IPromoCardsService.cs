/*
 * Loads promo snippets and returns them filtered by type. Single snippets can be hidden by object
 * or by uid, visibility can be toggled, and all promo cards can be removed. Downloaded carries an
 * int, and CardPlatform is settable.
 */
namespace Logic.Feed.Snippets
{
    using System;
    using System.Collections.Generic;

    using EvdeRen.Data.Feed;

    using Evderen.Services.CommonLogic.Enums;

    public interface IPromoCardsService
    {
        event Action<int> Downloaded;

        CardPlatform CardPlatform { get; set; }

        void LoadPromoCards();

        void HideSnippet(FeedSnippet snippet);

        void HideSnippet(string uid);

        void RemovePromoCards();

        void UpdateCardsVisibility(bool hide);

        IEnumerable<FeedSnippet> GetSnippets(params FeedSnippetType[] types);
    }
}

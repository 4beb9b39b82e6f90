/*
 * Maps feed data and card objects into view models, with one Transform overload per source type
 * and ProcessCards for a card collection together with its date headers. Setup takes a Context and
 * an isForFeed flag.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Droid.Classes.Feed.Model;
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Droid;
using Logic.Feed.Cards;
using Feed.Model;

namespace Feed.Mapper
{
    public interface IFeedDataMapper
    {
        void Setup(Android.Content.Context context, bool isForFeed);

        /// <summary>
        /// A TransactionsCard maps to a list of IModelCard, while the other Transform overloads
        /// each return one model.
        /// </summary>
        List<IModelCard> Transform(TransactionsCard transactionsCard);    
        TransactionCardModel Transform(TransactionHistory transactionHistory);        

        FeedSnippetsCardModel Transform(FeedSnippetsCard feedSnippetsCard);

        FeedSnippetModel Transform(DateTime date, FeedSnippet feedSnippet);

        GoalManagementCardModel Transform(GoalManagementCard goalManagementCard);

        StatisticsCardModel Transform(StatisticsCard statisticCard);

        /// <summary>
        /// Takes the cards and their date headers as two separate collections and returns a single
        /// list of IModelCard.
        /// </summary>
        List<IModelCard> ProcessCards(ICollection<ICard> cards, ICollection<DateTime> headers);

        RepeatingHelpCardModel Transform(RepeatingHelpCard repeatingHelpCard);
    }
}

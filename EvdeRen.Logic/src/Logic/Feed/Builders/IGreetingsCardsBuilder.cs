/*
 * Builds greetings cards for a period. forFeed matches the flag of the same name on
 * IFeedService.GetCards.
 */
namespace Logic.Feed.Builders
{
    using System.Collections.Generic;

    using Evderen.Services.CommonLogic.Common;

    using Logic.Feed.Cards;

    public interface IGreetingsCardsBuilder
    {
        IList<GreetingsCard> BuildCards(DateInterval period, bool forFeed);
    }
}

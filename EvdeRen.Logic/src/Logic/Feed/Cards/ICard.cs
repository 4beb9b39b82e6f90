/*
 * Shared feed card shape: every card exposes a read-only date.
 */
namespace Logic.Feed.Cards
{
    using System;

    public interface ICard
    {
        DateTime Date { get; }
    }
}

/*
 * Extends ICard with an int Order value.
 */
using Logic.Feed.Cards;

namespace Feed.Model
{
    public interface IModelCard : ICard
    {
        int Order { get; }
    }
}

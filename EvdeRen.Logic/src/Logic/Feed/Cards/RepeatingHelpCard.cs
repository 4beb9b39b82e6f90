/*
 * A feed card that carries nothing but a settable Date.
 */
using System;

namespace Logic.Feed.Cards
{
    public class RepeatingHelpCard : ICard
    {
        public DateTime Date { get; set; }
    }
}

/*
 * A feed card carrying a date and an Order that only the class itself can set.
 */
using System;

namespace Logic.Feed.Cards
{
	public class GreetingsCard : ICard
	{
		public GreetingsCard ()
		{
		}

		public DateTime Date { get; set; }

		public int Order
		{
			get;
			private set;
		}
	}
}

/*
 * Feed card model carrying only a date and an ordering value, both fixed at construction.
 */
using System;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class BlankBotCardModel:IModelCard
	{
        public BlankBotCardModel(DateTime date, int order)
		{
            Date = date;
            Order = order;
		}

        public DateTime Date { get; private set; }

        public int Order { get; private set; }
	}
}

/*
 * Carries the data for one category card in the period feed: the category, two titled amounts with
 * their colours, a date, an interval and a sort order. PeriodCategoryCardRenderer reads the
 * titles, amounts, colours and category from it, and all of it is supplied through the
 * constructor.
 */
using System;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using Evderen.Services.CommonLogic.Common;
using Logic.Feed.Cards;

namespace Feed.Model
{
    public class PeriodCategoryCardModel : IModelCard
    {
        public PeriodCategoryCardModel(DateTime date,
            Category category,
            string firstTitle,
            decimal firstAmount,
            Color firstColor,
            string secondTitle,
            decimal secondAmount,
            Color secondColor,
            DateInterval interval,
            int order)
        {
            Date = date;
            Category = category;
            FirstTitle = firstTitle;
            FirstAmount = firstAmount;
            FirstColor = firstColor;
            SecondTitle = secondTitle;
            SecondAmount = secondAmount;
            SecondColor = secondColor;
            Interval = interval;
            Order = order;
        }

        public DateTime Date { get; set; }
        public Category Category { get; set; }
        public string FirstTitle { get; set; }
        public decimal FirstAmount { get; set; }
        public Color FirstColor { get; set; }
        public string SecondTitle { get; set; }
        public decimal SecondAmount { get; set; }
        public Color SecondColor { get; set; }
        public DateInterval Interval { get; set; }
        /// <summary>
        /// Order has a private setter, so the constructor fixes it, while every other property can
        /// be reassigned after creation.
        /// </summary>
        public int Order { get; private set; }
    }
}

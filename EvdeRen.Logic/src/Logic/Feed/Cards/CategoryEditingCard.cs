/*
 * A feed card that pairs a category with a date. The date can change after creation, but the
 * category is set only by the constructor.
 */
namespace Logic.Feed.Cards
{
    using System;

    using EvdeRen.Data;

    public class CategoryEditingCard : ICard
    {
        public CategoryEditingCard(DateTime date, Category category)
        {
            this.Date = date;
            this.Category = category;
        }

        public DateTime Date { get; set; }

        public Category Category { get; private set; }
    }
}

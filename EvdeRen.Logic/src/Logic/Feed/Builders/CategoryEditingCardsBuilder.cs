/*
 * Builds the category editing card for a feed. It produces at most one card, dated today at 01:00,
 * for the single category or single account that the filter selects. A card is built only when
 * that moment falls inside the requested period.
 */
using Evderen.Services.CommonLogic.Common;
using Logic.Feed.Cards;
using Logic.Statistics;
using Services.CommonLogic.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;

namespace Logic.Feed.Builders
{
    public class CategoryEditingCardsBuilder : ICategoryEditingCardsBuilder
    {
        private readonly IDateTimeService dateTimeService;
        private readonly ICategoryService categoryService;

        public CategoryEditingCardsBuilder(IDateTimeService dateTimeService, ICategoryService categoryService)
        {
            this.dateTimeService = dateTimeService;
            this.categoryService = categoryService;
        }

        /// <summary>
        /// Returns an empty list, never null, when today is outside the period or the filter does
        /// not select exactly one category or account. A single category takes precedence over a
        /// single account. The period test treats EndDateInclude as exclusive: if EndDateInclude is
        /// today at 01:00, date equals it and no card is built.
        /// </summary>
        public IList<CategoryEditingCard> BuildCards(FeedFilter filter, DateInterval forPeriod)
        {
            var results = new List<CategoryEditingCard>();

            var date = GetDate();
            if (date < forPeriod.StartDateInclude || date >= forPeriod.EndDateInclude)
            {
                return results;
            }

            Category category;

            if (filter.CategoryUIds.Count() == 1)
            {
                category = categoryService.Get(filter.CategoryUIds.First());
            }
            else if (filter.AccountUIds.Count() == 1)
            {
                category = categoryService.Get(filter.AccountUIds.First());
            }
            else
            {
                return results;
            }

            var outItem = new CategoryEditingCard(date, category);
            results.Add(outItem);

            return results;
        }

        private DateTime GetDate()
        {
            // Midnight of the current day from dateTimeService plus one hour, so a period starting
            // at today's 00:00 contains it.
            return dateTimeService.Now.Date.AddHours(1);
        }
    }
}

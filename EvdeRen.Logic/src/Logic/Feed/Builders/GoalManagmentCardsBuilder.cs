/*
 * Produces a single goal-progress card dated 01:00 today. It does so only when today lies in the
 * requested period, the feed filter selects exactly one category, that category is a Goal and its
 * accumulated Amount is nonzero. Amount and periodized limit are formatted in the category's own
 * currency, and GoalManagementCard derives the percentage from the raw values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evderen.Services.CommonLogic.Common;
using EvdeRen.Data;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Services;
using Logic.Feed.Cards;
using Logic.Statistics;

namespace Logic.Feed.Builders
{
   public class GoalManagmentCardsBuilder: IGoalManagmentCardsBuilder
   {
      public GoalManagmentCardsBuilder(ICategoryService categoryService,
         Services.CommonLogic.Common.IDateTimeService dateTimeService,
         ICurrencyService currencyService)
      {
         _categoryService = categoryService;
         _dateTimeService = dateTimeService;
         _currencyService = currencyService;
      }

      readonly ICategoryService _categoryService;
      readonly Services.CommonLogic.Common.IDateTimeService _dateTimeService;
      readonly ICurrencyService _currencyService;


      public IList<GoalManagementCard> BuildCards(FeedFilter filter, DateInterval forPeriod)
      {
         var cards = new List<GoalManagementCard>();
         var date = GetDate();
         // Same half-open period test as the snippet card, so a period ending at today's 01:00
         // excludes the card.
         if ((date < forPeriod.StartDateInclude) || (date >= forPeriod.EndDateInclude))
         {
            return cards;
         }


         // Zero or several selected categories mean no single goal to report, so no card is built.
         if (filter.CategoryUIds.Count() != 1)
         {
            return cards;
         }
         var categoryUId = filter.CategoryUIds.First();

         var category = _categoryService.Get(categoryUId);

         if (category.CategoryType != Evderen.Services.CommonLogic.Enums.CategoryType.Goal)
         {
            return cards;
         }

         // A goal with nothing accumulated yields no card.
         if(category.Amount == 0)
         {
            return cards;
         }

         var amountFormatted = _currencyService.FormatMoney(category.Amount, category.CurrencyId);
         var limitFormatted = _currencyService.FormatMoney(category.PeriodizedLimitAmount, category.CurrencyId);

         var card = new GoalManagementCard(
            date, 
            category.Amount, 
            category.PeriodizedLimitAmount,
            amountFormatted,
            limitFormatted,
            category.Uid);

         cards.Add(card);

         return cards;
      }


      DateTime GetDate()
      {
         return _dateTimeService.Now.Date.AddHours(1);
      }
   }
}

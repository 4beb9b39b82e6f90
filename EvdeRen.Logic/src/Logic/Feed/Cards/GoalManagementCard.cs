/*
 * Holds goal progress for the feed, with amounts preformatted by the caller.
 */
using System;

namespace Logic.Feed.Cards
{
   public class GoalManagementCard : ICard
   {
      public GoalManagementCard(
         DateTime date, 
         decimal amount, 
         decimal limitAmount, 
         string formatedAmount, 
         string formatedLimitAmount, 
         string categoryUid)
      {
         Date = date;
         // A zero limit is treated as fully reached (100%). For example, amount 750 and limit 1000
         // give 0.75, so "75%" and not accumulated. Math.Round on decimal rounds halves to even,
         // so 62.5 becomes "62%".
         var basePercent = limitAmount == 0 ? 1 : amount / limitAmount;
         IsFullAmountAccumulated = basePercent >= 1;
         AmountPercent = string.Format("{0}%", Math.Round(basePercent * 100));
         GoalUid = categoryUid;
         Amount = formatedAmount;
         LimitAmount = formatedLimitAmount;
      }

      public DateTime Date { get; set; }
      public string AmountPercent { get; private set; }
      public bool IsFullAmountAccumulated { get; private set; }
      public string GoalUid { get; private set; }
      public string Amount {get; private set;}
      public string LimitAmount {get; private set;}
   }
}

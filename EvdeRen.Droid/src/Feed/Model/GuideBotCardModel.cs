/*
 * A feed card model that carries only a date and a display order, with no other content.
 */
using Logic.Feed.Cards;
using System;

namespace Feed.Model
{
  public class GuideBotCardModel : IModelCard, ICard
  {
    public GuideBotCardModel(DateTime date, int order)
    {
      this.Date = date;
      this.Order = order;
    }

    public DateTime Date { get; private set; }

    public int Order { get; private set; }
  }
}

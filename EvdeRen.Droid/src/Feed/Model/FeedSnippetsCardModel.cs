/*
 * Groups a list of FeedSnippetModel items under one date and display order. The list is kept by
 * reference, and the two boolean flags stay settable after construction.
 */
using System;
using System.Collections.Generic;

using Logic.Feed.Cards;

namespace Feed.Model
{
  public class FeedSnippetsCardModel : IModelCard, ICard
  {
    public FeedSnippetsCardModel(DateTime date, List<FeedSnippetModel> snippets, int order)
    {
      this.Snippets = snippets;
      this.Date = date;
      this.Order = order;
    }

    public DateTime Date { get; private set; }

    public List<FeedSnippetModel> Snippets { get; private set; }

    public int Order { get; private set; }

    public bool NeedPaddingAbove { get; set; }

    public bool NeedReloadData { get; set; }
  }
}

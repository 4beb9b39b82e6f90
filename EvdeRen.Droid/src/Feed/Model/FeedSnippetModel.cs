/*
 * An immutable feed snippet: every value is set once in the constructor and exposed through
 * private-setter properties. Type decides which fragment FeedSnippetFragmentFactory builds, and
 * Uid is what FeedSnippetsViewPagerAdapter compares to detect a changed list. The fragments copy
 * the remaining fields into their argument bundles.
 */
using System;
using EvdeRen.Data.Feed;

using Logic.Feed.Cards;

namespace Feed.Model
{
  public class FeedSnippetModel : IModelCard, ICard
  {
    public FeedSnippetModel(string uid, DateTime date, FeedSnippetType type, string subject, byte[] icon, string title, string content,
      byte[] bodyPicture, string actionTitle, string actionLink, int priority, int order)
    {
      this.Uid = uid;
      this.Type = type;
      this.ActionLink = actionLink;
      this.Priority = priority;
      this.ActionTitle = actionTitle;
      this.BodyPicture = bodyPicture;
      this.Icon = icon;
      this.Subject = subject;
      this.Content = content;
      this.Title = title;
      this.Date = date;
      this.Order = order;
    }

    public string Uid { get; private set; }

    public DateTime Date { get; private set; }

    public FeedSnippetType Type { get; private set; }

    public string Subject { get; private set; }

    public string Title { get; private set; }

    public string Content { get; private set; }

    public byte[] Icon { get; private set; }

    public byte[] BodyPicture { get; private set; }

    public string ActionTitle { get; private set; }

    public string ActionLink { get; private set; }

    public int Priority { get; private set; }

    public int Order { get; private set; }
  }
}

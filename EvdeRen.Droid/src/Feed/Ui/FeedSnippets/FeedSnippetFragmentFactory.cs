/*
 * Maps a snippet's Type to the fragment that shows it: AddNews and News both get NewsCardFragment,
 * AddCategory gets GoalSnippetFragment, and any other type gets an empty Fragment.
 */
using Android.Support.V4.App;
using EvdeRen.Data.Feed;
using Feed.Model;

namespace Feed.Ui.FeedSnippets
{
  public class FeedSnippetFragmentFactory : IFeedSnippetFragmentFactory
  {
    public Fragment Create(FeedSnippetModel feedSnippetModel)
    {
      switch (feedSnippetModel.Type)
      {
        case FeedSnippetType.AddNews:
        case FeedSnippetType.News:
          return NewsCardFragment.NewInstance(feedSnippetModel);
        case FeedSnippetType.AddCategory:
          return GoalSnippetFragment.NewInstance(feedSnippetModel);
        default:
          return new Fragment();
      }
    }
  }
}

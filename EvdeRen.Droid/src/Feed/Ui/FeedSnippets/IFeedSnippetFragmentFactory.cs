/*
 * Builds a support library Fragment from a feed snippet model.
 */
using Feed.Model;

namespace Feed.Ui.FeedSnippets
{
    public interface IFeedSnippetFragmentFactory
    {
        Android.Support.V4.App.Fragment Create(FeedSnippetModel feedSnippetModel);
    }
}

/*
 * A fragment for an add-category snippet. NewInstance copies the snippet's text, images, action
 * and priority into the Arguments bundle under the same keys NewsCardFragment uses, and the
 * framework keeps that bundle when it re-creates the fragment. OnCreateView inflates
 * feed_add_cat_card and runs Cheeseknife on it.
 */
using Android.OS;
using Android.Views;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Droid;
using Feed.Model;

namespace Feed.Ui.FeedSnippets
{
  public class GoalSnippetFragment : Android.Support.V4.App.Fragment
  {
    public static GoalSnippetFragment NewInstance(FeedSnippetModel feedSnippetModel)
    {
      var newsCard = new GoalSnippetFragment();
      var arguments = new Bundle();

      arguments.PutString("FeedNewsCardSubjectKey", feedSnippetModel.Subject);
      arguments.PutString("FeedNewsCardTitle", feedSnippetModel.Title);
      arguments.PutString("FeedNewsCardContent", feedSnippetModel.Content);
      arguments.PutByteArray("FeedNewsCardIcon", feedSnippetModel.Icon);
      arguments.PutByteArray("FeedNewsCardBodyPicture", feedSnippetModel.BodyPicture);
      arguments.PutString("FeedNewsCardActionTitle", feedSnippetModel.ActionTitle);
      arguments.PutString("FeedNewsCardActionLink", feedSnippetModel.ActionLink);
      arguments.PutInt("FeedNewsCardPriority", feedSnippetModel.Priority);

      newsCard.Arguments = arguments;
      return newsCard;
    }

    public override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      // Inflated with a null parent, so the layout params from the XML root are not resolved
      // against the container.
      var v = inflater.Inflate(Resource.Layout.feed_add_cat_card, null);

      Cheeseknife.Inject(this, v);

      return v;
    }
  }
}

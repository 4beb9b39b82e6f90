/*
 * Pages through an array of snippets, building a NewsCardFragment for every position whatever the
 * snippet's Type.
 */
using System.Linq;

using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;
using Feed.Model;

namespace Feed.Ui.FeedSnippets
{
  public class FeedSnippetsViewPagerAdapter : FragmentStatePagerAdapter
  {
    FeedSnippetModel[] items;

    public FeedSnippetsViewPagerAdapter(FragmentManager fm, FeedSnippetModel[] items)
      : base(fm)
    {
      this.items = items;
    }

    public override int Count { get { return this.items.Length; } }

    public override Fragment GetItem(int position)
    {
      return NewsCardFragment.NewInstance(this.items[position]);
    }

    public override int GetItemPosition(Java.Lang.Object objectValue)
    {
      // PositionNone tells the pager that every existing page is stale, so NotifyDataSetChanged
      // rebuilds them all.
      return PositionNone; // force always redraw
    }

    public bool UpdateData(FeedSnippetModel[] items)
    {
      // Only the ordered Uid lists are compared, so a new array with the same Uids in the same
      // order is ignored and returns false.
      if (items.Select(i => i.Uid).SequenceEqual(this.items.Select(i => i.Uid)))
      {
        return false;
      }
      this.items = items;
      this.NotifyDataSetChanged();
      return true;
    }
  }
}

/*
 * Renders the guide-bot card. Inflate builds guide_bot_card without attaching it to the parent and
 * binds guideText, and Render fills that view with a fixed hint from the current Text resources;
 * the card's content is not read.
 */
using Android.Views;
using Com.Lilarcor.Cheeseknife;
using EvdeRen.Data;
using EvdeRen.Droid;
using Feed.Model;
using Feed.Renderer;
using Logic.Feed.Cards;
using System;
using Android.Runtime;
using Android.Widget;

namespace Feed.Ui.Renderers
{
  public class GuideBotCardModelRenderer : Renderer<ICard>
  {
    [InjectView(Resource.Id.guide_text)]
    private TextView guideText;

    public GuideBotCardModelRenderer()
    {
    }

    /// <summary>
    /// Constructor used when wrapping an existing Java instance from its JNI handle.
    /// </summary>
    public GuideBotCardModelRenderer(IntPtr ptr, JniHandleOwnership jni)
    {
    }

    protected override View Inflate(LayoutInflater layoutInflater, Android.Views.ViewGroup parent)
    {
      View view = layoutInflater.Inflate(Resource.Layout.guide_bot_card, parent, attachToRoot: false);
      Cheeseknife.Inject(this, view);
      return view;
    }

    protected override void HookListeners(View rootView)
    {
    }

    protected override void SetUpView(View rootView)
    {
    }

    public override void Render()
    {
      this.guideText.Text = Text.Current.RemoveTransactionHint;
    }
  }
}

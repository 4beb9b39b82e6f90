/*
 * Shows one feed snippet as a card and handles its actions. NewInstance stores the snippet in the
 * Arguments bundle and the Get methods read it back, so every displayed value comes from there.
 * OnCreateView binds the views, loads the images and wires the clicks. The close button opens a
 * hide dialog whose callbacks hide this snippet, hide all ads, or send an unlicensed user to the
 * premium screen. A card click logs an analytics event, then opens category editing or the
 * snippet's link.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic.License;
using Com.Lilarcor.Cheeseknife;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using Feed.Model;
using EvdeRen.Data.Feed;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Droid.Premium;
using Logic.Categories;
using Logic.Feed.Snippets;
using Services.CommonLogic.Common;
using Utils.BitmapProcessor;

namespace Feed.Ui.FeedSnippets
{
  public class NewsCardFragment : Android.Support.V4.App.Fragment
  {
    /// <summary>
    /// Resolved in the parameterless constructor, because the framework re-creates fragments
    /// through that constructor and cannot pass services in.
    /// </summary>
    private IAnalyticsService analyticsService;
    private ILicenseManager licenseManager;
    private IBitmapByteArrayProcessor bitmapByteArrayProcessor;
    private ICategoryLimitsFactory categoryLimitsFactory;
    private ISettingsService settingsService;
    private IPromoCardsService promoCardsService;
    private IDateTimeService dateTimeService;
    private IPremiumActivityIntentFactory premiumActivityIntentFactory;

    /// <summary>
    /// Filled by Cheeseknife.Inject in OnCreateView and null before it runs, which is why OnDestroy
    /// checks them.
    /// </summary>
    [InjectView(Resource.Id.feed_news_card_name_TextView)]
    TextView name;
    [InjectView(Resource.Id.feed_news_card_icon_ImageView)]
    ImageView icon;
    [InjectView(Resource.Id.feed_news_card_title_TextView)]
    TextView title;
    [InjectView(Resource.Id.feed_news_card_content_TextView)]
    TextView content;
    [InjectView(Resource.Id.feed_news_card_image_ImageView)]
    ImageView image;
    [InjectView(Resource.Id.feed_news_card_button_TextView)]
    TextView btn;
    [InjectView(Resource.Id.feed_news_card_close_button_ImageView)]
    ImageButton btnClose;

    public NewsCardFragment()
    {
      this.analyticsService = IoCContainer.Container.Resolve<IAnalyticsService>();
      this.licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
      this.bitmapByteArrayProcessor = IoCContainer.Container.Resolve<IBitmapByteArrayProcessor>();
      this.categoryLimitsFactory = IoCContainer.Container.Resolve<ICategoryLimitsFactory>();
      this.settingsService = IoCContainer.Container.Resolve<ISettingsService>();
      this.promoCardsService = IoCContainer.Container.Resolve<IPromoCardsService>();
      this.dateTimeService = IoCContainer.Container.Resolve<IDateTimeService>();
      this.premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
    }

    /// <summary>
    /// Only Arguments survives re-creation, so all card data goes there. Type is stored as an int
    /// and cast back in GetFeedSnippetType.
    /// </summary>
    public static NewsCardFragment NewInstance(FeedSnippetModel newsCardModel)
    {
      var newsCard = new NewsCardFragment();
      var arguments = new Bundle();

      arguments.PutString("FeedNewsCardSnippetUid", newsCardModel.Uid);
      arguments.PutString("FeedNewsCardSubjectKey", newsCardModel.Subject);
      arguments.PutString("FeedNewsCardTitle", newsCardModel.Title);
      arguments.PutString("FeedNewsCardContent", newsCardModel.Content);
      arguments.PutByteArray("FeedNewsCardIcon", newsCardModel.Icon);
      arguments.PutByteArray("FeedNewsCardBodyPicture", newsCardModel.BodyPicture);
      arguments.PutString("FeedNewsCardActionTitle", newsCardModel.ActionTitle);
      arguments.PutString("FeedNewsCardActionLink", newsCardModel.ActionLink);
      arguments.PutInt("FeedNewsCardSnippetType", (int)newsCardModel.Type);

      newsCard.Arguments = arguments;
      return newsCard;
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      View v = inflater.Inflate(Resource.Layout.feed_news_card, null);

      Cheeseknife.Inject(this, v);

      // Each chained assignment gives two views the same typeface.
      content.Typeface = name.Typeface = TypeFaces.GetTypeFace(v.Context, "Roboto-Regular.ttf");
      btn.Typeface = title.Typeface = TypeFaces.GetTypeFace(v.Context, "Roboto-Medium.ttf");

      // Only plain News cards can be closed; AddNews and every other type hide the button.
      btnClose.Visibility = GetFeedSnippetType() == FeedSnippetType.News ? ViewStates.Visible : ViewStates.Gone;

      name.Text = GetSubject();
      title.Text = GetTitle();
      content.Text = GetContent();

      // The body image is half as tall as it is wide; a width of 600 px gives 300 px. The same
      // size is passed to the image loader below.
      image.LayoutParameters = new LinearLayout.LayoutParams(MultipleScreens.FeedNewsCardBodyImageWidth, (int)(MultipleScreens.FeedNewsCardBodyImageWidth * 0.5));

      // The last argument is built from title and content, with an "Icon" suffix so the icon's
      // string differs from the body picture's.
      bitmapByteArrayProcessor.LoadBitmapToImageViewAsync(icon, GetIconByteArray(), MultipleScreens.DpToPx(16), MultipleScreens.DpToPx(16), GetTitle() + GetContent() + "Icon");
      bitmapByteArrayProcessor.LoadBitmapToImageViewAsync(image, GetBodyPictureByteArray(), MultipleScreens.FeedNewsCardBodyImageWidth, (int)(MultipleScreens.FeedNewsCardBodyImageWidth * 0.5), GetTitle() + GetContent());

      btn.Text = GetActionTitle();

      // A tap on the card and a tap on its button run the same handler.
      v.Click += OnCardClick;
      btn.Click += OnCardClick;
      btnClose.Click += OnBtnCloseClick;

      return v;
    }

    /// <summary>
    /// Before any snippet has been hidden, the dialog offers hide and cancel and answers through
    /// OnHideCardDialogCallback. Once AdWasHidden is set, HideAllAds takes the slot Cancel held,
    /// Cancel moves to the next slot, and OnHideAllCardsDialogCallback handles the answer.
    /// </summary>
    void OnBtnCloseClick(object sender, EventArgs e)
    {
      Console.WriteLine("Trolol i am driver nloe and i like to be that way. seems to be interseting problem.");
      if (!this.settingsService.AdWasHidden)
      {
        DialogHelper.ShowAlert(Context as AppCompatActivity, 
          Text.Current.HideAd, string.Empty, Text.Current.HideAd, 
          Text.Current.CancelButton, string.Empty, this.OnHideCardDialogCallback, string.Empty);
      }
      else
      {
        DialogHelper.ShowAlert(Context as AppCompatActivity,
            Text.Current.HideAd, string.Empty, Text.Current.HideAd,
            Text.Current.HideAllAds, Text.Current.CancelButton, this.OnHideAllCardsDialogCallback, string.Empty);
      }
    }

    /// <summary>
    /// Positive hides just this snippet. Negative, the hide-all choice, sends an unlicensed user to
    /// the premium screen; for a licensed user it turns ads off in settings and refreshes the feed.
    /// Any other action does nothing.
    /// </summary>
    private void OnHideAllCardsDialogCallback(ActionButtonEnum action)
    {
      switch (action)
      {
        case ActionButtonEnum.Positive:
          this.OnHideSnippetClick();
          break;
        case ActionButtonEnum.Negative:
          if (!this.licenseManager.HasLicense)
          {
            this.ShowPremiumScreen(EvdeRen.Premium.PremiumFromScreenEnum.Ads);
          }
          else
          {
            this.settingsService.AdWasHidden = true;
            this.settingsService.HideAds = true;
            this.UpdateFeedSnippetCards();
          }
          break;
      }
    }

    private void ShowPremiumScreen(EvdeRen.Premium.PremiumFromScreenEnum fromScreen)
    {
      var premiumActivityIntent = this.premiumActivityIntentFactory.Create(Context, fromScreen);
      StartActivity(premiumActivityIntent);
    }

    /// <summary>
    /// Passes 01:00 local time of the previous day; at 14:30 on any day it gives 01:00 of the day
    /// before. The hosting Context is cast to FeedActivity, so this only works inside that
    /// activity.
    /// </summary>
    private void UpdateFeedSnippetCards()
    {
      var nowTime = this.dateTimeService.Now.Date.AddDays(-1).AddHours(1);
      (Context as FeedActivity).NotifyItemRestored(nowTime);
    }

    /// <summary>
    /// Only Positive hides the snippet; any other answer just logs.
    /// </summary>
    private void OnHideCardDialogCallback(ActionButtonEnum action)
    {
      if (action == ActionButtonEnum.Positive)
      {
        this.OnHideSnippetClick();
      }
      else
      {
        System.Console.WriteLine(" ********* OnHideCardDialogCallback");
      }
    }

    /// <summary>
    /// Hiding is a licensed feature. For a licensed user the snippet is hidden by its Uid, and
    /// AdWasHidden is set so the next close dialog also offers hiding all ads.
    /// </summary>
    private void OnHideSnippetClick()
    {
      if (!this.licenseManager.HasLicense)
      {
        this.ShowPremiumScreen(EvdeRen.Premium.PremiumFromScreenEnum.Ads);
      }
      else
      {
        this.settingsService.AdWasHidden = true;
        this.promoCardsService.HideSnippet(GetFeedSnippetUid());
        this.UpdateFeedSnippetCards();
      }
    }

    /// <summary>
    /// The click is logged with the card title first, so clicks that end on the premium screen are
    /// counted too.
    /// </summary>
    void OnCardClick(object sener, EventArgs e)
    {
      var snippetType = this.GetFeedSnippetType();

      var eventAttributes = new Dictionary<string, string> 
        { 
          { "Title", GetTitle() },
        };
      this.analyticsService.LogEvent(AnalyticEventEnum.FeedCardNewsClick, eventAttributes);

      Intent sendIntent;
      if (snippetType == FeedSnippetType.AddCategory)
      {
        // An unlicensed user who has reached the goal category limit gets the premium screen
        // instead, and the method returns before starting any activity.
        if (!this.licenseManager.HasLicense && !this.categoryLimitsFactory.FromType(CategoryType.Goal).CanAddCategory())
        {
          this.analyticsService.LogEvent(AnalyticEventEnum.EditCategory_LimitReached, null);
          this.ShowPremiumScreen(EvdeRen.Premium.PremiumFromScreenEnum.EditCategory);
          return;
        }
        sendIntent = new Intent(Context, typeof (EditCategoryActivity));
        sendIntent.PutExtra("EditCategoryExtra_CategoryType", ((int)CategoryType.Goal));
      }
      else
      {
        // Every other type opens the snippet's action link with a view intent, and the system
        // picks an app for the URI.
        sendIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(GetActionLink()));
      }

      StartActivity(sendIntent);
    }

    /// <summary>
    /// Clearing the drawables drops the views' references to the loaded bitmaps before a collection
    /// of generations 0 and 1 is forced. The null checks cover a fragment destroyed before
    /// OnCreateView bound its views.
    /// </summary>
    public override void OnDestroy()
    {
      base.OnDestroy();

      if (icon != null)
      {
        icon.SetImageDrawable(null);
      }
      if (image != null)
      {
        image.SetImageDrawable(null);
      }
      GC.Collect(1);
    }

    /// <summary>
    /// These getters read values back from the Arguments bundle by key.
    /// </summary>
    public string GetFeedSnippetUid()
    {
      return Arguments.GetString("FeedNewsCardSnippetUid");
    }

    public string GetSubject()
    {
      return Arguments.GetString("FeedNewsCardSubjectKey");
    }

    public string GetTitle()
    {
      return Arguments.GetString("FeedNewsCardTitle");
    }

    public string GetContent()
    {
      return Arguments.GetString("FeedNewsCardContent");
    }

    public byte[] GetIconByteArray()
    {
      return Arguments.GetByteArray("FeedNewsCardIcon");
    }

    public byte[] GetBodyPictureByteArray()
    {
      return Arguments.GetByteArray("FeedNewsCardBodyPicture");
    }

    public string GetActionTitle()
    {
      return Arguments.GetString("FeedNewsCardActionTitle");
    }

    public string GetActionLink()
    {
      return Arguments.GetString("FeedNewsCardActionLink");
    }

    public int GetPriority()
    {
      return Arguments.GetInt("FeedNewsCardPriority");
    }

    /// <summary>
    /// Reverses the int conversion done in NewInstance.
    /// </summary>
    public FeedSnippetType GetFeedSnippetType()
    {
      return (FeedSnippetType) Arguments.GetInt("FeedNewsCardSnippetType");
    }
  }
}

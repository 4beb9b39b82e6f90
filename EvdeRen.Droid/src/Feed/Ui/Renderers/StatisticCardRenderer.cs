/*
 * Renders a statistics card and acts as the view for StatisticCardPresenter. The constructor
 * creates the presenter with this renderer as its view and resolves the statistics controller.
 * Inflate builds the layout and binds the buttons and chart. Render checks the card type, sets the
 * button texts and chart icon, then hands drawing to the presenter, which can call back through
 * the ICardView methods.
 */
using System;
using Android.Widget;
using Android.Runtime;
using Android.Views;

using Com.Lilarcor.Cheeseknife;

using Feed.Model;
using Feed.Renderer;

using Logic.Feed.Cards;
using Logic.Statistics;

using EvdeRen.Droid;
using EvdeRen.Droid.Statistics.Chart;
using EvdeRen.Droid.Presenter;
using EvdeRen.Droid.Feed.Presenter;
using EvdeRen.Data;
using Data.Statistics;
using EvdeRen.Logic;

namespace Feed.Ui.Renderers
{
  public class StatisticCardRenderer : Renderer<ICard>, ICardView
  {
    [InjectView(Resource.Id.statistic_card_type_button)]
    Button statisticTypeBtn;
    [InjectView(Resource.Id.statistic_card_chart_type_button)]
    Button chartTypeBtn;
    [InjectView(Resource.Id.statistic_card_linear_chart)]
    LinearChartView linearChartView;
    [InjectView(Resource.Id.statistic_card_category_tags_picker_dialog_button)]
    Button pickerCategoryTagsBtn;
    [InjectView(Resource.Id.statistic_card_percent_kind_of_calculation_picker_dialog_button)]
    Button pickerPercentBtn;
    [InjectView(Resource.Id.statistic_card_period_picker_dialog_button)]
    Button pickerPeriodBtn;

    Type cardType;
    StatisticCardPresenter presenter;
    IStatisticsController statisticController;

    /// <summary>
    /// Chains to the parameterless constructor so an instance created from a JNI handle also gets
    /// its presenter and controller.
    /// </summary>
    public StatisticCardRenderer(IntPtr ptr, JniHandleOwnership jni)
      : this()
    {

    }

    public StatisticCardRenderer()
    {
      this.cardType = typeof(StatisticsCard);
      this.presenter = new StatisticCardPresenter(this);

      this.statisticController = IoCContainer.Container.Resolve<IStatisticsController>();
    }

    protected override View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
    {
      View view = layoutInflater.Inflate(Resource.Layout.statistic_card, parent, attachToRoot: false);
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
      // GetCard is called for its check: it throws before any view is touched if the content is
      // not a StatisticsCardModel.
      var statCardModel = this.GetCard();
      this.SetupText();
      this.presenter.Render();
    }

    private void SetupText()
    {
      this.statisticTypeBtn.Text = this.presenter.GetStatisticTitle();
      // A Linear chart type shows the plain icon; any other type shows the active variant.
      this.chartTypeBtn.SetBackgroundResource(this.statisticController.OptionsManager.ChartType == ChartType.Linear
          ? Resource.Drawable.mod_statistic_filter_linear_chart_icon
          : Resource.Drawable.mod_statistic_filter_linear_chart_icon_active);
      this.pickerCategoryTagsBtn.Visibility = ViewStates.Gone;

      this.pickerPercentBtn.Text = Text.Current.Budget;
      this.pickerPeriodBtn.Text = Text.Current.YourPeriod;
    }

    private StatisticsCardModel GetCard()
    {
      StatisticsCardModel card = this.GetContent() as StatisticsCardModel;
      if (card == null)
      {
        throw new global::Ui.Renderes.Exceptions.RendererContentTypeMismatchException(
          string.Format("StatisticCardRenderer render can't render instances of {0}", this.GetContent().GetType()));
      }

      return card;
    }

    private void ShowPickerDialog(string[] items)
    {
    }

    public void ShowLoading()
    {

    }

    public void ShowStatisticLinearChart()
    {

    }

    /// <summary>
    /// Opens a single-choice list that starts at index 0. Choosing an entry only puts that item's
    /// text on the statistic type button; the lambda changes nothing else.
    /// </summary>
    public void ShowStatisticTypePickerDialog(string[] items)
    {
      EvdeRen.Droid.DialogHelper.ShowOptionDialog(this.GetContext() as Android.Support.V7.App.AppCompatActivity,
        string.Empty, 
        items,
        0,
        DialogTypeEnum.SingleChoice,
        string.Empty,
        string.Empty, 
        (tag, position) => 
        {
          System.Console.WriteLine(string.Format("StatisticCardRenderer s = {0}, pos = {1}", tag, position));
          this.statisticTypeBtn.Text = items[position]; 
        },
        string.Empty);
    }
  }
}

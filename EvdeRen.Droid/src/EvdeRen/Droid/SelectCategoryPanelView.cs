/*
 * Builds a full-size panel that lists categories to pick from, with a title row (close button and
 * caption) above a SelectableItemsContainer. The container's selection is passed out through
 * CategorySelected, and the close button raises ClosePanel. Callers first choose which category
 * types are listed, using SetCategory, SetupForSms or SetupForDebtPayOff, and then call Update to
 * redraw with a given number of lines. The title row stays hidden until ShowTitle is called.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class SelectCategoryPanelView : MarginableView
    {
        /// <summary>
        /// Both events start with no-op delegates, so raising them with no subscriber does not
        /// throw a NullReferenceException.
        /// </summary>
        public event Action<string> CategorySelected = num => { };
        public event Action ClosePanel = () => { };
        
        LinearLayout titleLayout;

		protected SelectableItemsContainer _container;

        /// <summary>
        /// The runtime-handle constructor does not call Initialize, so no child views are built by
        /// it.
        /// </summary>
        public SelectCategoryPanelView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        { }

        public SelectCategoryPanelView(Context context) : base(context)
        {
            Initialize();
        }

        public SelectCategoryPanelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public string SelectedCategoryUid { get; set; }
        private void Initialize()
        {
            // The stopwatch times the whole view build, and the elapsed milliseconds are written
            // to the console at the end.
            System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            LinearLayout container = new LinearLayout(Context);
            container.Orientation = Orientation.Vertical;
            container.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            AddView(container);
            
            titleLayout = new LinearLayout(Context);
            // The title row is 64dp tall and starts as Gone, so it takes no space until ShowTitle
            // makes it visible.
            titleLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, MultipleScreens.DpToPx(64));
            titleLayout.Orientation = Orientation.Horizontal;
            titleLayout.Visibility = ViewStates.Gone;
            titleLayout.SetGravity(GravityFlags.CenterVertical);
            container.AddView(titleLayout);

            //close category select
            ImageButton closeButton = new ImageButton(Context);
            // The close button is 52dp wide and as tall as the action bar, with 3dp side margins
            // and 2dp top and bottom margins.
            LinearLayout.LayoutParams closeButtonParams = new LinearLayout.LayoutParams(MultipleScreens.DpToPx(52), MultipleScreens.ActionBarHeight);
            var margin = MultipleScreens.DpToPx(3);
            var marginVertical = MultipleScreens.DpToPx(2);
            closeButtonParams.SetMargins(margin, marginVertical, margin, marginVertical);
            closeButton.LayoutParameters = closeButtonParams;
            closeButton.SetBackgroundResource(Color.Transparent);
            closeButton.SetImageResource(Resource.Drawable.close_button);
            closeButton.SetScaleType(ImageView.ScaleType.CenterInside);
            closeButton.Click += (sender, e) =>
            {
                ClosePanel();
            };
            titleLayout.AddView(closeButton);

            TextView addTitle = new TextView (Context);
            LinearLayout.LayoutParams titleTextParams = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            titleTextParams.Gravity = GravityFlags.CenterVertical;
            addTitle.Text = "Куда поместить накопленное";
            addTitle.LayoutParameters = titleTextParams;
            addTitle.SetTextColor(Resources.GetColor(Resource.Color.medium_gray));
            addTitle.SetTextSize(ComplexUnitType.Sp, 18);
            addTitle.Typeface = TypeFaces.GetTypeFace(Context, "Roboto-Medium.ttf");
            titleLayout.AddView(addTitle);

            _container = new SelectableItemsContainer(Context);
            _container.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Each uid chosen in the container is raised again as this panel's CategorySelected,
            // so subscribers only need to attach to the panel.
            _container.CategorySelected += categoryUid => CategorySelected(categoryUid);
            container.AddView(_container);
            stopWatch.Stop();
            Console.WriteLine(string.Format("******  ChooseCategoryActivity Initialize MS = {0} *****", stopWatch.ElapsedMilliseconds));
        }

		/// <summary>
		/// The list is limited to the single given type, then the given uid is selected; the
		/// default uid is an empty string.
		/// </summary>
		public void SetCategory(CategoryType categoryType, string categoryUid = "")
        {
			// ItemsType is replaced before SelectCategory runs, so the selection is applied to the
			// container after its type filter has changed.
			_container.ItemsType = new []{ categoryType };
            _container.SelectCategory(categoryUid);
        }

        public void SetupForSms()
        {
            // SMS handling lists all four kinds of category, while debt pay-off lists only
            // accounts.
            _container.ItemsType = new [] { CategoryType.Income, CategoryType.Expense, CategoryType.Goal, CategoryType.Debt };
        }
        public void SetupForDebtPayOff()
        {
            _container.ItemsType = new[] { CategoryType.Account };
        }

		public void ShowTitle()
		{
			titleLayout.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Redrawing is passed on to the container with the requested line count, which defaults to
		/// 4; subclasses may override this.
		/// </summary>
		public virtual void Update(int linesCount = 4)
		{
			_container.Update(linesCount);
		}

		/// <summary>
		/// Returns the value the container's SelectFirstItem returns.
		/// </summary>
		public string SelectFirstItem()
		{
			return _container.SelectFirstItem();
		}
    }
}

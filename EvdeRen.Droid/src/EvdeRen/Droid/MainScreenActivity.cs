/*
 * Drives the app's main screen. OnCreate resolves services from the IoC container, builds the
 * toolbars, navigation drawer, income/account/expense panels and overlays, subscribes to service
 * events, and then fills the panels. OnResume runs a fixed chain of checks that can open
 * onboarding, tutorial, rate-us, premium-pitch or SMS-distribution screens, and it refreshes the
 * panels only when an update was put off while the screen was hidden. ToggleToolBar swaps between
 * three toolbars (budget, edit and SMS) from the editModeIsOn and SmsModeIsOn flags, and edit mode
 * wins over SMS mode. Drawer taps close the drawer and start their target through one-shot timers
 * that run on the UI thread after 230 ms.
 */
using System;
using System.Timers;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using EvdeRen.Premium;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using System.Collections.Generic;
using Android.Content;
using EvdeRen.Droid.Premium;
using EvdeRen.Droid.Sms;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.Sms;
using EvdeRen.Droid.Utils;
using Logic.Feed.Snippets;
using Logic.SaleSpace;

using Timer = System.Threading.Timer;
using Logic.HalloweenSale;
using Logic.RemoteConfig;
using Android.Widget;
using Android.Graphics;
using Logic.EventBus;
using Android.Views;
using Android.Support.V4.Widget;

using Android.Support.V4.App;



namespace EvdeRen.Droid
{
    using Debug = System.Diagnostics.Debug;

	/// <summary>
	/// With SingleTask launch mode Android keeps one instance in its task and hands later intents
	/// to that instance, so the intent extra read in OnCreate is only seen when the activity is
	/// created. Orientation is fixed to portrait.
	/// </summary>
	[Activity(Name = "com.torrovan.evderen.material.MainScreenActivity",
		Theme = "@style/ThemeLight",
		LaunchMode = LaunchMode.SingleTask,
		ScreenOrientation = ScreenOrientation.Portrait,
		Exported = true)]
    public class MainScreenActivity : CustomActivity
    {
        #region Static Properties

        /// <summary>
        /// Set in OnCreate to the instance being created, so other classes can reach the live main
        /// screen and its panels through this property.
        /// </summary>
        public static MainScreenActivity Current { get; private set; }

        #endregion

        #region Instance Variables

        private MainScreenToolBarView budgetToolBar;
        private MainScreenEditModeToolBarView toolbarEditMode;
        private MainScreenSmsToolBarView smsToolBar;
        private RelativeLayout rootLayout;
        private CKActionBarDrawerToggle actionBarDrawerToggle;
        private DrawerLayout drawerLayout;
        private Button buyBtn;
        private Button loginBtn;
        private NavigationDrawerListAdapter drawerAdapter;
        private SyncBtnView syncBtn;
        // Kept while they wait: on .NET a timer nothing references is collected before it fires.
        private readonly List<Timer> uiTimers = new List<Timer>();
        /// <summary>
        /// Spacer at the top of the drawer; UpdateDrawerHeader resizes it each time the header is
        /// refreshed.
        /// </summary>
        private FrameLayout drawerHeaderBlankView;
        /// <summary>
        /// Created lazily by AddSaleBtnIfNeeded and stays null while the upsale manager reports
        /// that no promo button is needed.
        /// </summary>
        private Button saleBtn;
        /// <summary>
        /// Refreshed by ShowPremiumBuyBtn; the click handler reads Item1 as the pitch source screen
        /// and Item2 as both the button text and the analytics FromScreen value.
        /// </summary>
        private Tuple<PremiumFromScreenEnum, string> saleBtnInfo;
        /// <summary>
        /// Non-null only if the Halloween interface was available when the panels were built;
        /// ShowHalloweenDesignAppRestartPopup uses null here to detect that the design is enabled
        /// but not yet drawn.
        /// </summary>
        private ImageView netImage;
		/// <summary>
		/// Set from the intent extra or when no categories exist, and cleared just before the
		/// onboarding activity starts so that later resumes do not open it again.
		/// </summary>
		private bool needShowTutorial;
		/// <summary>
		/// Income panel minimized state saved when the SMS panel opens, so HideSmsDistributionPanel
		/// can put the panel back the way it was.
		/// </summary>
		private bool lastIncomePanelMinimized;
		/// <summary>
		/// True between OnResume and OnPause; while it is false, category updates only set
		/// needUpdate instead of redrawing.
		/// </summary>
		private bool screenIsShowing;
        /// <summary>
        /// Deferred-refresh flag that UpdateOnResume consumes on the next resume.
        /// </summary>
        private bool needUpdate;
        /// <summary>
        /// Guards OnActionExpand against being entered again; both of its branches reset it before
        /// the method returns.
        /// </summary>
        private bool expandInProgress;
        private bool editModeIsOn;
		/// <summary>
		/// Limits premium pitches to one per creation. It is reset in OnCreate and set by the sale,
		/// Halloween and upsell pitch paths, so OnActivityResult skips its pitch once another one
		/// has shown.
		/// </summary>
		private bool onePremiumPitchHasShown;
		private ISettingsService settingsService;
		private ISynchronizationService syncService;
		private ILicenseManager licenseManager;
		private ICategoryUiController categoryUiController;
        private IApplicationController applicationController;
        private IPremiumActivityIntentFactory premiumActivityIntentFactory;
        private IEventBus eventBus;
        private IAndroidUtils androidUtils;
        private INotificationService notificationservice;
        private IPromoCardsService promoCardsService;
        private IHalloweenSaleManager halloweenSaleManager;
        private IUpsaleManager upsaleManager;
        private IAnalyticsService analyticService;
        private ISaleManager saleManager;

        #endregion

        #region Instance Members

        public CoinEventDispatcher CoinEventDispatcher { get; private set; }

        public bool EditModeIsOn
        {
            get
            {
                return editModeIsOn;
            }
        }

        /// <summary>
        /// Set only by ShowSmsDistributionPanel and HideSmsDistributionPanel; together with
        /// editModeIsOn it selects the toolbar in ToggleToolBar.
        /// </summary>
        public bool SmsModeIsOn { get; private set; }

        public IncomePanelView IncomePanel { get; private set; }

        public AccountPanelView AccountPanel { get; private set; }

        public ExpensePanelView ExpensePanel { get; private set; }

        public SmsDistributionPanelView SmsDistributionPanel { get; private set; }

        public CoinOverlay CoinOverlay { get; private set; }

        public TouchOverlay TouchOverlay { get; private set; }

        public CategoriesDragOverlay CategoriesDragOverlay { get; private set; }

        public MainScreenEventListener EventListener { get; private set; }

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
	        // The loading timer starts before base.OnCreate so that the measurement covers the
	        // whole creation; OnResume ends it.
	        IoCContainer.Container.Resolve<IAnalyticsService>().StartTimedEvent(AnalyticEventEnum.HOLDER_MainScreenActivity_Loading);

	        // A recreated activity starts with no pitch shown, so OnActivityResult may show one
	        // again.
	        onePremiumPitchHasShown = false;

            base.OnCreate(bundle);

            // Services must be resolved before InitUI, because building the UI and subscribing to
            // events both read these fields.
            ResolveDependencies();
            
            Trace.Print("MainScreenActivity :: OnCreate");

            EventListener = new MainScreenEventListener();
            Current = this;

            // Tutorial request passed by whoever launched the screen; defaults to false when the
            // extra is missing.
            needShowTutorial = Intent.GetBooleanExtra("main_screen_show_tutorial", false);

            // With no categories at all the user is treated as new, and the tutorial is requested
            // whatever the intent said.
            if (!categoryUiController.GetAll(false).Any())
            {
                needShowTutorial = true;
            }

            // Creates the panels that Update fills below; calling Update before this would hit
            // null panels.
            InitUI();

            var testResourceFolder = Resources.GetString(Resource.String.ResourceFolder);
            Console.WriteLine(string.Format("********* ResourceFolder :: {0}", testResourceFolder));

            // Starts verification without waiting for it; its outcome arrives later through
            // LicenseChanged, which HandleLicenseChanged handles.
            licenseManager.VerifyAsync(null);
            Update();
        }

        private void ResolveDependencies()
        {
            MultipleScreens.Init(this);
            settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            syncService = IoCContainer.Container.Resolve<ISynchronizationService>();
            licenseManager = IoCContainer.Container.Resolve<ILicenseManager>();
            categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
            eventBus = IoCContainer.Container.Resolve<IEventBus>();
            applicationController = IoCContainer.Container.Resolve<IApplicationController>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
            androidUtils = IoCContainer.Container.Resolve<IAndroidUtils>();
            notificationservice = IoCContainer.Container.Resolve<INotificationService>();
            promoCardsService = IoCContainer.Container.Resolve<IPromoCardsService>();
            halloweenSaleManager = IoCContainer.Container.Resolve<IHalloweenSaleManager>();
            upsaleManager = IoCContainer.Container.Resolve<IUpsaleManager>();
            analyticService = IoCContainer.Container.Resolve<IAnalyticsService>();
            saleManager = IoCContainer.Container.Resolve<ISaleManager>();
        }



        /// <summary>
        /// Handler for the event bus CategoriesUpdated event. An empty uid list does nothing;
        /// otherwise the panels are redrawn now on the UI thread if the screen is visible, or
        /// marked for a redraw on the next resume.
        /// </summary>
        private void OnCategoriesUpdated(IEnumerable<string> updatedUids)
        {
            if (updatedUids.Any())
            {
                if (!screenIsShowing)
                {
                    needUpdate = true;
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Update();
                    });
                }
            }
        }

        private void UpdateBudgetVisibility()
        {
            IncomePanel.UpdateCategoriesText();
            ExpensePanel.UpdateCategoriesText();
        }

        /// <summary>
        /// Stores the downloaded promo card count in settings first and then refreshes the toolbar
        /// indicator, both on the UI thread.
        /// </summary>
        private void OnPromoCardsDownloaded(int count)
        {
            RunOnUiThread(() =>
            {
                settingsService.FeedNotificationsCount = count;
                budgetToolBar.UpdateIndicatorCount();
            });
        }

        /// <summary>
        /// Returning true consumes the hardware Menu key so the base activity never sees it; every
        /// other key goes to the base implementation.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Disable the back to menu button
            if (keyCode == Keycode.Menu)
            {
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Budget changes update the toolbar figures and also send a broadcast so the home-screen
        /// widget redraws.
        /// </summary>
        protected override void OnBudgetUpdated(Evderen.Services.CommonLogic.Budgeting.BudgetData budgetData)
        {
            budgetToolBar.UpdateBudget(budgetData);
            androidUtils.SendBroadcastToUpdateWidget(this);
        }

        /// <summary>
        /// The order of the calls below matters: the subscription alert, the SMS list and the
        /// tutorial come before the rate-us and pitch checks, and UpdateOnResume applies any
        /// deferred panel refresh before the buy button is shown.
        /// </summary>
        protected override void OnResume()
        {
			System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

            base.OnResume();

            UpdateSaleDesign();
            // Set after UpdateSaleDesign, so from here on category updates redraw at once instead
            // of setting needUpdate.
            screenIsShowing = true;

            Console.WriteLine(string.Format(" ******************* OnResume :: Base  MS = {0} *******", stopWatch.ElapsedMilliseconds));

            stopWatch.Restart();
            
            Trace.Print(string.Empty + this.GetType() + " OnResume()");
            
            stopWatch.Stop();

            Console.WriteLine(string.Format(" *******************  OnResume :: Update MS = {0} *******", stopWatch.ElapsedMilliseconds));

            ShowSubscriptionExpiredAlert();
            ShowSmsTransactionsListIfNeeded();
            StartTutorialIfNeeded();
            notificationservice.UpdateNotifications();
            ShowRateUsPopupIfNeeded();
            budgetToolBar.UpdateIndicatorCount();
            ShowHalloweenPitchIfNeeded();
            ShowSalePitchIfNeeded();
            // Runs Update only if a category change or SetNeedUpdate arrived while the screen was
            // hidden.
            UpdateOnResume();
            ShowPremiumBuyBtn();
            ShowHalloweenDesignAppRestartPopup();
            DeactivateSaleIconDesign();
            // Closes the timed event started in OnCreate; it therefore measures creation up to the
            // first full resume.
            IoCContainer.Container.Resolve<IAnalyticsService>().EndTimedEvent(AnalyticEventEnum.HOLDER_MainScreenActivity_Loading);
            IoCContainer.Container.Resolve<IAnalyticsService>().EndTimedEvent(AnalyticEventEnum.TO_MainScreenActivity);

            IoCContainer.Container.Resolve<IRemoteConfigService>().GetUpdates();
        }


        /// <summary>
        /// Opens the onboarding amount screen once for a new user who has neither finished the
        /// accounts tutorial nor set a sync email. When that screen returns, the log-expense
        /// tutorial follows, and its Done button leads on to the subscription screen.
        /// </summary>
        private void StartTutorialIfNeeded()
        {
            if (needShowTutorial && !settingsService.AccountsTutorialFinished && string.IsNullOrEmpty(settingsService.EmailForSync))
            {
                var intent = new Intent(this, typeof(OnboardingAmountActivity));
                // Cleared before the activity starts, because OnResume runs again when the
                // onboarding screen closes and would otherwise open it a second time.
                needShowTutorial = false;
                StartForResult(intent, (result, resultIntent) =>
                {
                    Console.WriteLine(" ************** ShowLogExpense ************");
                    ShowLogExpenseTutorialIfNeeded();
                });
            }
        }

        /// <summary>
        /// After either sale is deactivated, the lock icons on the panels are redrawn so that sale
        /// styling goes away.
        /// </summary>
        private void DeactivateSaleIconDesign()
        {
            if (saleManager.HasBeenDeactivated || halloweenSaleManager.HasBeenDeactivated)
            {
                UpdatePanelLockIconVisibility();
            }
        }

        private void ShowHalloweenDesignAppRestartPopup()
        {
            // netImage is only created at build time, so a null value means the Halloween design
            // was not drawn when this instance was created.
            bool isNetImageAdded = netImage != null;

            // Asks for a restart when the Halloween interface is available and enabled but this
            // instance was built without its image.
            if (halloweenSaleManager.InterfaceAvailable && halloweenSaleManager.InterfaceHasBeenEnabled && !isNetImageAdded)
            {
                DialogHelper.ShowOkAlert(this, Text.Current.RestartAppForHalloweenDesign, string.Empty);
            }
        }

        /// <summary>
        /// Redraws the panel lock icons while either sale still has a pitch pending.
        /// </summary>
        private void UpdateSaleDesign()
        {
            if (saleManager.NeedShowPremiumPitch() || halloweenSaleManager.NeedToShowPitch())
            {
                UpdatePanelLockIconVisibility();
            }
        }

        /// <summary>
        /// Shows the upsell button only after the log-expense tutorial and only while the upsale
        /// manager wants it; otherwise an existing button is hidden.
        /// </summary>
        private void ShowPremiumBuyBtn()
        {
            if (settingsService.LogExpenseTutorialShown && upsaleManager.IsPromoBtnNeedToBeShown)
            {
                // The button may not exist if the promo was not wanted when the panels were built;
                // AddSaleBtnIfNeeded checks the same condition that was just tested, so it creates
                // the button here.
                if (saleBtn == null) 
                {
                    AddSaleBtnIfNeeded();
                }

                saleBtn.Visibility = ViewStates.Visible;
                // Re-read on every call so the click handler logs and pitches using the current
                // promo info.
                saleBtnInfo = upsaleManager.GetPromoBtnInfo();
                saleBtn.Text = saleBtnInfo.Item2;
                EditTextHelper.ScaleTextSize(saleBtn, 20, 16, MultipleScreens.ScreenWidth - MultipleScreens.DpToPx(20));
            }
            else if(saleBtn != null)
            {
                // Invisible rather than Gone, so the button still takes up its layout space.
                saleBtn.Visibility = ViewStates.Invisible;            
            }
        }

        /// <summary>
        /// The Halloween pitch waits until the log-expense tutorial has been seen. It is marked
        /// shown before the activity starts, so the next resume does not launch it again.
        /// </summary>
        private void ShowHalloweenPitchIfNeeded()
        {
            if (halloweenSaleManager.NeedToShowPitch() && settingsService.LogExpenseTutorialShown)
            {
                onePremiumPitchHasShown = true;
                halloweenSaleManager.SetPitchShown();
                var intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.NewUser);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Same flow as the Halloween pitch but for the general sale. Because both checks run in
        /// OnResume, both pitches can launch in the same resume.
        /// </summary>
        private void ShowSalePitchIfNeeded()
        {
            if (saleManager.NeedShowPremiumPitch() && settingsService.LogExpenseTutorialShown)
            {
                onePremiumPitchHasShown = true;
                saleManager.SetPitchShown();
                var intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.NewUser);
                StartActivity(intent);
            }
        }

        private void ShowDailyBill()
        {
            if (settingsService.DateForDayBill != DateTime.MinValue)
            {
                settingsService.DateForDayBill = DateTime.MinValue;
                StartActivity(new Intent(this, typeof(FeedActivity)));
            }
        }

	    /// <summary>
	    /// The dialog shows only on the exact transaction count tested in
	    /// IsNeededToShowRateUsPopup. The drawer's rate-us entry is re-checked on every resume
	    /// either way.
	    /// </summary>
	    private void ShowRateUsPopupIfNeeded()
	    {
		    if (IsNeededToShowRateUsPopup())
		    {
			    var rateUsDialog = RateUsDialog.NewInstance(Text.Current.RateUsContent, 
                    Text.Current.RateUsPopupTitle, Text.Current.Close, Text.Current.Send);
                rateUsDialog.Callback += option => Console.WriteLine("RATE US Dialog Callback");
                rateUsDialog.Show(SupportFragmentManager.BeginTransaction(), string.Empty);
            }
            drawerAdapter.RemoveRateUsIfNeeded();
        }

        protected override void OnPause()
        {            
            Trace.Print(string.Empty + this.GetType() + " OnPause()");
            // Cleared before base.OnPause so that category updates arriving during and after the
            // pause only set needUpdate.
            screenIsShowing = false;
            base.OnPause();
        }

        protected override void OnStop()
        {
            Trace.Print(string.Empty + this.GetType() + " OnStop()");
            base.OnStop();
        }

        /// <summary>
        /// Lets other classes ask for a full panel refresh on the next resume without redrawing
        /// while the screen is hidden.
        /// </summary>
        public void SetNeedUpdate()
        {
            needUpdate = true;
        }

        public override void OnBackPressed()
        {
            // A second back press within 500 ms is ignored.
            if (ClickHelper.PreventFastDoubleClick(this, 500))
            {
                return;
            }

            // Back leaves edit mode first, then SMS mode, and only after that falls through to the
            // default behaviour.
            if (editModeIsOn)
            {
                DisableEditMode();
            }
            else if (SmsModeIsOn)
            {
                HideSmsDistributionPanel();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private void InitUI()
        {
            Window.DecorView.RootView.SetPadding(0, 0, 0, 0);
            // The content view must be set before the toolbar and drawer look up their views by
            // id.
            SetContentView(Resource.Layout.MainScreenActivity);

            // The toolbars come before the drawer, and the panels come before ToggleToolBar,
            // because ToggleToolBar reads AccountPanel.
            CreateToolbars();
            CreateNavigationDrawer();
            CreatePanelsAndOverlays();

            ToggleToolBar();
            SubscribeToEvents();
            // Runs after the drawer header views exist, because it sets the visibility of the
            // login and buy buttons inside it.
            UpdateDrawerHeader();
        }

        private void SubscribeToEvents()
        {
            // syncBtn comes from CreateNavigationDrawer, so this method must run after the drawer
            // is built.
            syncService.SyncStateChanged += syncBtn.ChangeSyncState;
            licenseManager.LicenseChanged += HandleLicenseChanged;
            settingsService.UserStateChanged += HandleLicenseChanged;
            applicationController.BudgetVisibilityChanged += UpdateBudgetVisibility;
            applicationController.LastOpenDateInFuture += LastOpenDateInFutureHandler;
            promoCardsService.Downloaded += OnPromoCardsDownloaded;
            eventBus.CategoriesUpdated += OnCategoriesUpdated;
            eventBus.SyncRequired += syncBtn.DisplayLastSyncTime;

            // Seeds the saved income panel state so HideSmsDistributionPanel has a value before
            // any SMS panel has opened.
            lastIncomePanelMinimized = settingsService.IncomePanelMinimized;
            syncBtn.DisplayLastSyncTime();
        }

        private void LastOpenDateInFutureHandler()
        {
            // Warns that the last open date is in the future; the budget amounts are recalculated
            // in the dialog callback.
            DialogHelper.ShowAlert(this,
                Text.Current.RecalculationWarning,
                string.Empty,
                Text.Current.AlertOK,
                string.Empty,
                string.Empty,
                args =>
                {
                    var budgetController = IoCContainer.Container.Resolve<IBudgetController>();
                    budgetController.RecalculateAmounts();
                });
        }

        private void CreateToolbars()
        {
            rootLayout = FindViewById<RelativeLayout>(Resource.Id.main_screen_root_view);
            
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.MainToolbar);
            toolbar.Id = Resource.Id.MainToolbar;
            toolbar.SetContentInsetsRelative(0, 0);

            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
            }

            toolbarEditMode = new MainScreenEditModeToolBarView(this);
            toolbarEditMode.DoneBtnClick += DisableEditMode;

            smsToolBar = new MainScreenSmsToolBarView(this);
            smsToolBar.BackBtnClick += () =>
            {
                HideSmsDistributionPanel();
            };

            // The drawer button refreshes the header before opening the drawer, so login and
            // premium status are current every time it opens.
            budgetToolBar = new MainScreenToolBarView(this);
            budgetToolBar.DrawerBtnClick += () =>
            {
                UpdateDrawerHeader();
                drawerLayout.OpenDrawer(Android.Support.V4.View.GravityCompat.Start);
            };
            budgetToolBar.ExpandBtnClick += OnActionExpand;
            actionBarDrawerToggle = new CKActionBarDrawerToggle(this, drawerLayout, toolbar, 
                Resource.String.open_drawer, Resource.String.close_drawer);
        }

        private void CreateNavigationDrawer()
        {
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            drawerLayout.SetDrawerShadow(Resource.Drawable.drawer_shadow, Android.Support.V4.View.GravityCompat.Start);
            drawerLayout.SetStatusBarBackgroundColor((int)Resources.GetColor(Resource.Color.new_drawer_bg));

            // On API 21 and above the status bar is made transparent with a stable layout, and the
            // drawer paints the status bar area with the colour set above.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(Color.Transparent);
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LayoutStable;
            }

            var scrimInsetsFrameLayout = FindViewById<ScrimInsetsFrameLayout>(Resource.Id.scrimInsetsFrameLayout);
            var drawerListView = FindViewById<ListView>(Resource.Id.ls_drawer);

            // resize drawer
            float width = MultipleScreens.ScreenWidth - Resources.GetDimension(Resource.Dimension.ListPopUp_LR_margin);
            float height = Resources.GetDimension(Resource.Dimension.DrawerMaxWidth);
            // The drawer width is the screen width minus the side margin, capped at
            // DrawerMaxWidth. For example, a 1080 px screen with a 112 px margin gives 968, and a
            // 900 px cap makes the drawer 900 px wide.
            float resultWidth = Math.Min(width, height);
            var drawerLayoutParams = new LinearLayout.LayoutParams((int)resultWidth, 0, 1.0f);
            drawerListView.LayoutParameters = drawerLayoutParams;
            scrimInsetsFrameLayout.LayoutParameters.Width = (int)resultWidth;

            // setup header
            var drawerHeaderView = LayoutInflater.Inflate(Resource.Layout.DrawerHeader, null);
            // The inflated header is attached as the list's header row, so the buy and login
            // buttons scroll with the list.
            drawerListView.AddHeaderView(drawerHeaderView);

            // The blank view is looked up from the activity, while the buttons are looked up
            // inside the inflated header.
            drawerHeaderBlankView = FindViewById<FrameLayout>(Resource.Id.drawerHeaderBlankView);
            buyBtn = drawerHeaderView.FindViewById<Button>(Resource.Id.buyButton);
            buyBtn.Text = Text.Current.PremiumVersion;
            buyBtn.Click += OnBuyBtnClick;

            loginBtn = drawerHeaderView.FindViewById<Button>(Resource.Id.loginButton);
            loginBtn.Text = Text.Current.LogInTitle;
            loginBtn.Click += OnLoginBtnClick;

            syncBtn = drawerLayout.FindViewById<SyncBtnView>(Resource.Id.syncBtnView);

            // setup drawer adapter
            drawerAdapter = new NavigationDrawerListAdapter(this);
            // The adapter item indexes decide which screen OnDrawerItemClick opens.
            drawerListView.Adapter = drawerAdapter;
            drawerListView.ItemClick += OnDrawerItemClick;

            drawerLayout.SetDrawerListener(actionBarDrawerToggle);
            syncBtn.DisplayLastSyncTime();
            lastIncomePanelMinimized = settingsService.IncomePanelMinimized;
        }

        /// <summary>
        /// Subscribed to both license and user-state changes. The work is moved to the UI thread,
        /// where the drawer header, sync time and lock icons are redrawn.
        /// </summary>
        private void HandleLicenseChanged()
        {
            Console.WriteLine(string.Format(" ********** MainScreenActivity :: HandleLicenseChanged *********"));
            RunOnUiThread(new Action(() =>
            {
                UpdateDrawerHeader();
                syncBtn.DisplayLastSyncTime();
                UpdatePanelLockIconVisibility();
            }));

        }

        /// <summary>
        /// Each panel decides for itself whether its lock icon shows; this only asks all three to
        /// recheck.
        /// </summary>
        private void UpdatePanelLockIconVisibility()
        {
            IncomePanel.UpdateLockIconVisibility();
            AccountPanel.UpdateLockIconVisibility();
            ExpensePanel.UpdateLockIconVisibility();
        }

        /// <summary>
        /// Builds the panels and overlays and adds them to the root layout. Views added later draw
        /// over earlier ones, so the coin, touch and drag overlays sit above all panels.
        /// </summary>
        private void CreatePanelsAndOverlays()
        {
            CoinEventDispatcher = new CoinEventDispatcher();
            CoinOverlay = new CoinOverlay(this);
            TouchOverlay = new TouchOverlay(this);

            IncomePanel = new IncomePanelView(this);
            AccountPanel = new AccountPanelView(this);
            ExpensePanel = new ExpensePanelView(this);
            CategoriesDragOverlay = new CategoriesDragOverlay(this);
            SmsDistributionPanel = new SmsDistributionPanelView(this);
            SmsDistributionPanel.ClosePanel += HideSmsDistributionPanel;
            // The SMS panel starts hidden and is only shown by ShowSmsDistributionPanel.
            SmsDistributionPanel.Visibility = ViewStates.Gone;

            rootLayout.AddView(IncomePanel);
            rootLayout.AddView(SmsDistributionPanel);
            rootLayout.AddView(AccountPanel);
            rootLayout.AddView(ExpensePanel);
            rootLayout.AddView(CoinOverlay);
            rootLayout.AddView(TouchOverlay);
            rootLayout.AddView(CategoriesDragOverlay);

            // A minimized income panel starts hidden unless income panel mode is off entirely, in
            // which case its visibility is left as built.
            if (!IoCContainer.Container.Resolve<ISettingsService>().IncomePanelModeOff && IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized)
            {
                IncomePanel.Visibility = ViewStates.Gone;
            }

            // Full-width strip placed below the main toolbar with the bottom-buttons background.
            var bottomButtonsFrameLayout = new FrameLayout(this);
            var bottomButtonsFrameLayoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.WrapContent);
            bottomButtonsFrameLayoutParams.AddRule(LayoutRules.Below, Resource.Id.MainToolbar);
            bottomButtonsFrameLayout.LayoutParameters = bottomButtonsFrameLayoutParams;
            bottomButtonsFrameLayout.SetBackgroundResource(Resource.Drawable.bottom_buttons_container_bg);

            rootLayout.AddView(bottomButtonsFrameLayout);

            // The Halloween net image is pinned to the bottom-left corner. It is added only when
            // the interface is available at build time, which is the state
            // ShowHalloweenDesignAppRestartPopup later checks.
            if (halloweenSaleManager.InterfaceAvailable)
            {
                netImage = new ImageView(this);
                RelativeLayout.LayoutParams halloweenNetLayoutParams = new RelativeLayout.LayoutParams(
                    RelativeLayout.LayoutParams.WrapContent,
                    RelativeLayout.LayoutParams.WrapContent);
                halloweenNetLayoutParams.AddRule(LayoutRules.AlignParentBottom);

                // On API 17 and above both the start and the left rules are added; older versions
                // get only AlignLeft.
                var isHigherOrEqualsJellyBeanMr1 = (int)Build.VERSION.SdkInt >= 17;
                if (isHigherOrEqualsJellyBeanMr1)
                {
                    halloweenNetLayoutParams.AddRule(LayoutRules.AlignParentStart);
                    halloweenNetLayoutParams.AddRule(LayoutRules.AlignParentLeft);
                }
                else
                {
                    halloweenNetLayoutParams.AddRule(LayoutRules.AlignLeft);
                }

                netImage.LayoutParameters = halloweenNetLayoutParams;
                netImage.SetImageResource(Resource.Drawable.premium_net_by_ck);

                rootLayout.AddView(netImage);
            }
            AddSaleBtnIfNeeded();
        }

        private void AddSaleBtnIfNeeded()
        {
            if (upsaleManager.IsPromoBtnNeedToBeShown)
            {
                // With attachToRoot set to true, Inflate returns rootLayout itself, so the lookup
                // below searches the whole root for the sale button.
                var view = LayoutInflater.FromContext(this).Inflate(Resource.Layout.MainScreenSaleLayout, rootLayout, true);
                saleBtn = view.FindViewById<Button>(Resource.Id.saleBtn);

                saleBtn.Visibility = ViewStates.Invisible;
                // The click reads saleBtnInfo at click time, and ShowPremiumBuyBtn sets it before
                // making the button visible.
                saleBtn.Click += (sender, e) => 
                {
                    analyticService.LogEvent(AnalyticEventEnum.FREE_CLICK_UPSELL_BUTTON, new Dictionary<string, string>
                    {
                        {"FromScreen", saleBtnInfo.Item2},
                    });
                    ShowPremiumPitch(saleBtnInfo.Item1); 
                };
            }
        }

        private void OnLoginBtnClick(object sender, EventArgs e)
        {
            drawerLayout.CloseDrawers();

	        // The drawer closes first and LoginActivity starts 230 ms later; the timer fires once,
	        // and the list keeps it alive until then.
	        uiTimers.Add(new Timer(state => RunOnUiThread(() =>
	        {
				StartActivity(new Intent(this, typeof(LoginActivity)));
	        }), null, 230, int.MaxValue));
        }

        /// <summary>
        /// Logs the tap, closes the drawer and builds the pitch intent at once, then starts it from
        /// a one-shot timer after 230 ms.
        /// </summary>
        private void OnBuyBtnClick(object sender, EventArgs e)
        {
			IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SETTINGS_CLICK_ABOUT_PREMIUM_VERSION);
            drawerLayout.CloseDrawers();
            var pitchIntent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.Settings);

			uiTimers.Add(new Timer(state => RunOnUiThread(() =>
			{
				StartActivity(pitchIntent);
			}), null, 230, int.MaxValue));
        }

        /// <summary>
        /// Item taps are mapped by their view holder Index: 0 profile, 1 day bill, 2 pie stats, 3
        /// history, 4 rate-us dialog, 5 SMS distribution, 6 settings, 7 help, 8 feed. Any other
        /// index does nothing.
        /// </summary>
        private void OnDrawerItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            drawerLayout.CloseDrawers();

            Intent activityToStart = null;
            // Rows without a tag carry no view holder and are ignored after the drawer has closed.
            if (e.View.Tag == null)
                return;

            var drawerItemViewHolder = (e.View.Tag as global::Utils.JavaObjectWrapper<SettignsItemViewHolder>).Value;
            var indexClicked = drawerItemViewHolder.Index;
            switch (indexClicked)
            {

                case 0:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SETTINGS_PROFILE);
                    activityToStart = new Intent(this, typeof(ProfileActivity));
                    break;

                case 1:

                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_DAY_BILL);
                    activityToStart = new Intent(this, typeof(DailyBillActivity));
                    break;

                case 2:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SETTINGS_STAT);
                    activityToStart = new Intent(this, typeof(PieStatActivity));
                    break;

                case 3:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SETTINGS_HISTORY);
                    activityToStart = new Intent(this, typeof(StatisticsHistoryActivity));
                    break;

                case 4:
                    var rateUsDialog = RateUsDialog.NewInstance(Text.Current.RateUsContent, 
                        Text.Current.RateUsPopupTitle, Text.Current.Close, Text.Current.Send);
                    rateUsDialog.Callback += option => Console.WriteLine("  RATE US Dialog Callback");

					uiTimers.Add(new Timer(state => RunOnUiThread(() =>
					{
						rateUsDialog.Show(SupportFragmentManager.BeginTransaction(), string.Empty);
					}), null, 230, int.MaxValue));
                    break;

                case 5:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SMS_DISTRIBUTION);

                    var linkService = IoCContainer.Container.Resolve<ILinkingService>();
                    int linksCount = linkService.SelectAll().ToList().Count;

                    // With at least one link, the SMS panel opens only if it is not open already
                    // and recognized SMS exist; otherwise an error alert shows, including when SMS
                    // mode is already on. With no links, the SMS settings screen opens instead.
                    if (linksCount > 0)
                    {
                        if (!SmsModeIsOn &&
                            IoCContainer.Container.Resolve<ISmsService>().GetRecognizedSms().Count > 0)
                        {
	                        uiTimers.Add(new Timer(state => RunOnUiThread(() =>
	                        {
				                ShowSmsDistributionPanel();
	                        }), null, 230, int.MaxValue));
						}
                        else
                        {
							uiTimers.Add(new Timer(state => RunOnUiThread(() =>
							{
								DialogHelper.ShowOkAlert(this, Text.Current.SmsDistributionError, string.Empty);
							}), null, 230, int.MaxValue));	                        
                        }
                    }
                    else
                    {
                        activityToStart = new Intent(this, typeof(SmsSettingsActivity));
                    }

                    break;

                case 6:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SETTINGS);
                    activityToStart = new Intent(this, typeof(SettingsActivity));
                    break;

                case 7:
                    IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SIDE_CLICK_SETTINGS_HELP);
                    activityToStart = new Intent(this, typeof(HelpActivity));
                    break;

                case 8:
                    activityToStart = new Intent(this, typeof(FeedActivity));
                    break;

                default:
                    activityToStart = null;
                    break;
            }

            // Every case that sets an intent is started here through the same 230 ms one-shot
            // timer.
            if (activityToStart != null)
            {
	            uiTimers.Add(new Timer(state => RunOnUiThread(() =>
	            {
		            StartActivity(activityToStart);
	            }), null, 230, int.MaxValue));
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // 4001 is the request code ShowSubscriptionActivity uses. When that screen returns,
            // both sale pitches are marked shown, and a NewUser pitch opens unless one has already
            // shown since creation.
            if (requestCode == 4001)
            {
                halloweenSaleManager.SetPitchShown();
                saleManager.SetPitchShown();

                if (!onePremiumPitchHasShown)
                {
                    onePremiumPitchHasShown = true;
                    var intent = premiumActivityIntentFactory.Create(this, PremiumFromScreenEnum.NewUser);
                    StartActivity(intent);
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Opens the pitch for the given source screen only for users without a license, and
        /// records that a pitch has shown.
        /// </summary>
        private void ShowPremiumPitch(PremiumFromScreenEnum fromScreen)
        {
            if (!licenseManager.HasLicense)
            {
                onePremiumPitchHasShown = true;
                var intent = premiumActivityIntentFactory.Create(this, fromScreen);
                StartActivity(intent);
            }
        }

        private void ToggleToolBar()
        {
            var toolBarLayoutParams = new Android.Support.V7.App.ActionBar.LayoutParams(Android.Support.V7.App.ActionBar.LayoutParams.MatchParent, MultipleScreens.ActionBarHeight);

            // Edit mode is checked first, so it wins when both flags are set;
            // ShowSmsDistributionPanel ends edit mode before it turns SMS mode on.
            if (editModeIsOn)
            {
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetCustomView(toolbarEditMode, toolBarLayoutParams);
            }
            else if (SmsModeIsOn)
            {
                SupportActionBar.SetHomeButtonEnabled(false);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetCustomView(smsToolBar, toolBarLayoutParams);
            }
            else
            {
                // Only the budget toolbar enables the home button, which the drawer toggle uses.
                SupportActionBar.SetHomeButtonEnabled(true);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetCustomView(budgetToolBar, toolBarLayoutParams);
            }
            // Tells the account panel whether the SMS panel is open so it can adjust its shadow.
            AccountPanel.UpdateShadowOnSmsPanelShow(SmsModeIsOn);
        }

        private void UpdateDrawerHeader()
        {
            // show/hide login button on drawer's header
            if (string.IsNullOrEmpty(settingsService.EmailForSync))
            {
                loginBtn.Visibility = ViewStates.Visible;
            }
            else
            {
                loginBtn.Visibility = ViewStates.Gone;
            }

            // Licensed users never see the buy button; everyone else sees it with expiry-warning
            // text or the normal premium label.
            if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                buyBtn.Visibility = ViewStates.Gone;
            }
            else
            {
                if (IoCContainer.Container.Resolve<ILicenseManager>().IsAboutToExpire)
                {
                    buyBtn.Text = Text.Current.AlmostExpiredSubscriptionLbl;
                }
                else
                {
                    buyBtn.Text = Text.Current.PremiumVersion;
                }
                buyBtn.Visibility = ViewStates.Visible;
            }

            //recalc blank view, because screen size can be changed (orientation changed)

            bool KitKatOrHigher = (int) Build.VERSION.SdkInt >= 21;
            // The header is made taller by the status bar height on API 21 and above, where the
            // drawer draws behind the status bar.
            int headerHeight = KitKatOrHigher ? MultipleScreens.StatusBarHeight : 0;
            var headerContentHeight = (int)Resources.GetDimension(Resource.Dimension.drawer_row_content_height);
            // For example, a 168 px content height plus a 72 px status bar gives a 240 px blank
            // view; below API 21 it stays at 168.
            int blankHeight = headerContentHeight + headerHeight;
            drawerHeaderBlankView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, blankHeight);

            drawerAdapter.UpdateProfile();
        }

        /// <summary>
        /// Enters SMS mode. Edit mode ends first, the toolbar is swapped, and a minimized income
        /// panel is expanded so it shows beside the SMS list.
        /// </summary>
        private void ShowSmsDistributionPanel()
        {
            if (EditModeIsOn)
            {
                DisableEditMode();
            }
            SmsModeIsOn = true;
            ToggleToolBar();

            // The state before expansion is saved so it can be restored on hide. For example, a
            // minimized panel stores true here, and OnActionExpand then expands it.
            lastIncomePanelMinimized = settingsService.IncomePanelMinimized;
            if (settingsService.IncomePanelMinimized)
            {
                OnActionExpand(this);
            }

            SmsDistributionPanel.Visibility = ViewStates.Visible;
            SmsDistributionPanel.Update();

            IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SMS_OPENED);
        }

        /// <summary>
        /// Leaves SMS mode and re-minimizes the income panel only if it was minimized when the SMS
        /// panel opened and is still expanded now.
        /// </summary>
        private void HideSmsDistributionPanel()
        {
            SmsModeIsOn = false;
            SmsDistributionPanel.Visibility = ViewStates.Gone;

            // If the user minimized the panel themselves while in SMS mode, the first test fails
            // and nothing is toggled.
            if (!settingsService.IncomePanelMinimized && lastIncomePanelMinimized)
            {
                OnActionExpand(this);
                lastIncomePanelMinimized = false;
            }

            ToggleToolBar();
        }

        /// <summary>
        /// Toggles the income panel between minimized and expanded, saves the state in settings and
        /// reloads the expense panel with a page size that matches.
        /// </summary>
        private void OnActionExpand(object expandBtn)
        {
            if (!expandInProgress)
            {
                expandInProgress = true;
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.MINIMIZE);

                if (settingsService.IncomePanelMinimized)
                {
                    settingsService.IncomePanelMinimized = false;
                    IncomePanel.Visibility = ViewStates.Visible;

                    // The flag has just been set to false, so this evaluates to 3: an expanded
                    // income panel leaves room for three expense transactions.
                    var transactionPageSize = IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized
                                                  ? 4
                                                  : 3;

                    ExpensePanel.Update(true, transactionPageSize, true);

                    expandInProgress = false;
                }
                else
                {
                    settingsService.IncomePanelMinimized = true;
                    IncomePanel.Visibility = ViewStates.Gone;

                    // The flag is now true, so the page size is 4, giving the space of the hidden
                    // income panel to one more transaction.
                    var transactionPageSize = IoCContainer.Container.Resolve<ISettingsService>().IncomePanelMinimized
                                                  ? 4
                                                  : 3;

                    ExpensePanel.Update(true, transactionPageSize, true);

                    expandInProgress = false;
                }
                SupportInvalidateOptionsMenu();
            }
        }

        /// <summary>
        /// Opens the subscription onboarding at most once, and only for users without a sync email.
        /// The flag is saved before launch, so a crash or a repeat call does not show it twice.
        /// </summary>
        public void ShowSubscriptionActivity()
        {
			if (string.IsNullOrEmpty(settingsService.EmailForSync) && !settingsService.SubscriptionScreenShown)
			{
				settingsService.SubscriptionScreenShown = true;

			    var activity = new Intent(this, typeof(OnboardingSubscriptionActivity));

			    // The result comes back to OnActivityResult under request code 4001, which may
			    // then open a premium pitch.
			    StartActivityForResult(activity, 4001);

				IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.ONBOARD_SHOWED_REGISTER_SCREEN);
			}
        }

	    private bool IsNeededToShowRateUsPopup()
	    {
		    // Uses an exact match, so once the count has passed TransactionsTillPrompt the popup
		    // can no longer appear through this check.
		    return settingsService.TransactionOperationsCount == RateUsDialog.TransactionsTillPrompt && !settingsService.IsRateUsPopupShown;
	    }

        /// <summary>
        /// Shows the log-expense overlay once layout has happened. It waits for the next global
        /// layout, removes its own listener so this runs only once, and then waits a further second
        /// before building the view.
        /// </summary>
        private void ShowLogExpenseTutorialIfNeeded()
        {
            var globalLayoutListner = new GlobalLayoutListener();
        	globalLayoutListner.GlobalLayout += () =>
            {
                // AutoReset is false, so the timer fires once. Elapsed runs on a pool thread, so
                // the work is posted to the handler built here inside the layout callback.
                System.Timers.Timer loadingTimer = new System.Timers.Timer(1000);
				Android.OS.Handler aHandler = new Android.OS.Handler();
                loadingTimer.AutoReset = false;
                loadingTimer.Elapsed += (sender, e) =>
                {
					aHandler.Post(() =>
					{
						var logTransactionView = new LogTransactionView(this);

						var coinLocation = AccountPanel.GetCoinLocationOnScreen(1);
						var plusLocation = ExpensePanel.GetCoinLocationOnScreen(1);

						// If either panel cannot report a coin position, the tutorial is dropped
						// silently and LogExpenseTutorialShown stays false.
						if (coinLocation == null || plusLocation == null)
						{
							Debug.WriteLine("|ShowLogExpenseTutorialIfNeeded =>> Map Loading Error");
							return;
						}

						// The height difference between the display and the measured root is
						// subtracted from the on-screen Y values below.
						var rootOffset = Resources.DisplayMetrics.HeightPixels - rootLayout.MeasuredHeight;

						var steelLeftBorder = coinLocation.X - (MultipleScreens.DpToPx(10f));
						var steelTopBorder = coinLocation.Y - rootOffset - MultipleScreens.DpToPx(10f);
						var steelBottomBorder = plusLocation.Y - rootOffset - MultipleScreens.DpToPx(12f);
						// Worked example where DpToPx(10f) gives 30 and DpToPx(12f) gives 36: coin
						// (100, 600), plus Y 1400 and offset 80 give a top of 490, a bottom of
						// 1284 and a centre of 600 + 794/2 = 997.
						var holeVerticalCenter = coinLocation.Y + ((steelBottomBorder - steelTopBorder) / 2);
						var holeHorizontalCenter = coinLocation.X + (MultipleScreens.CoinDiameter / 2);
						// 32% of the screen width; 1080 px gives (int)345.6 = 345.
						var holeRadius = (int)(MultipleScreens.ScreenWidth * 0.32f);
						// Places the text halfway between the bottom of the hole and a 45 dp band
						// at the bottom. With a centre of 997, a radius of 345, an available
						// height of 1800 and 45 dp = 135: 1342 + (1800 - 1342 - 135) / 2 = 1503.5,
						// which is truncated to 1503.
						var yTextMaxPosition = (int)(holeVerticalCenter + holeRadius
											 + ((MultipleScreens.AvailableScreenHeight - (holeVerticalCenter + holeRadius)
												 - MultipleScreens.DpToPx(45)) / 2f));

						logTransactionView.SetupPositions(holeHorizontalCenter, 
                                                          holeVerticalCenter, 
                                                          holeRadius, 
                                                          steelLeftBorder, 
                                                          steelTopBorder, 
                                                          steelBottomBorder, 
                                                          yTextMaxPosition);

						logTransactionView.SetupText(Text.Current.LogLastTransactionTutorialMessage, 
                                                     Text.Current.GotItAlert);

						// Done marks the tutorial seen, which unlocks the pitch and buy-button
						// checks in OnResume, and then may open the subscription onboarding.
						logTransactionView.DoneBtnClick += () =>
                            {
						        settingsService.LogExpenseTutorialShown = true;
								IoCContainer.Container.Resolve<IAnalyticsService>()
								   .LogEvent(AnalyticEventEnum.TUTORIAL_LOG_EXPENSE_OK_CLICK);
								ShowSubscriptionActivity();
							};
						// Tapping the hole also marks the tutorial seen, but it shows the buy
						// button instead of the subscription screen.
						logTransactionView.HoleClick += () =>
                        {
							settingsService.LogExpenseTutorialShown = true;
                            ShowPremiumBuyBtn();
						};
						logTransactionView.ShowContent();
						rootLayout.AddView(logTransactionView);
					});
                };

                loadingTimer.Start();
				
				// Below API 16 the older removal method name is the one available.
				if ((int) Build.VERSION.SdkInt < 16)
                {
                    rootLayout.ViewTreeObserver.RemoveGlobalOnLayoutListener(globalLayoutListner);
                }
                else
                {
                    rootLayout.ViewTreeObserver.RemoveOnGlobalLayoutListener(globalLayoutListner);
                }
            };
            rootLayout.ViewTreeObserver.AddOnGlobalLayoutListener(globalLayoutListner);
        }

        /// <summary>
        /// Opens the SMS panel when settings request it and clears that request. Otherwise an open
        /// SMS panel is closed once no recognized SMS remain.
        /// </summary>
        private void ShowSmsTransactionsListIfNeeded()
        {
            if (settingsService.NeedShowSmsTransactionsList)
            {
                ShowSmsDistributionPanel();
                settingsService.NeedShowSmsTransactionsList = false;
            }
            else
            {
                if (IoCContainer.Container.Resolve<ISmsService>().GetRecognizedSms().Count == 0 && SmsModeIsOn)
                {
                    HideSmsDistributionPanel();
                }
            }
        }

        /// <summary>
        /// The flag is set before ToggleToolBar so the edit toolbar is chosen, and the drag overlay
        /// becomes visible for reordering categories.
        /// </summary>
        public void EnableEditMode()
        {
            editModeIsOn = true;
            ToggleToolBar();

            CategoriesDragOverlay.Visibility = ViewStates.Visible;
            IncomePanel.EnableEditMode();
            AccountPanel.EnableEditMode();
            ExpensePanel.EnableEditMode();
        }

        public void DisableEditMode()
        {
            editModeIsOn = false;
            ToggleToolBar();

            CategoriesDragOverlay.Visibility = ViewStates.Gone;
            // The progress dialog is not cancelable and is dismissed in the block below, after all
            // three panels leave edit mode.
            var savingChangesProgress = DialogHelper.ShowProgress(this, Text.Current.SavingChanges, false);

            // When DisableEditMode is called on the UI thread, RunOnUiThread runs this block at
            // once, so the dialog opens and closes within this call.
            RunOnUiThread(() =>
            {
                IncomePanel.DisableEditMode();
                AccountPanel.DisableEditMode();
                ExpensePanel.DisableEditMode();
                DialogHelper.DismissProgress(savingChangesProgress);
            });

            // Saves the category order after the panels have left edit mode.
            categoryUiController.UpdateOrders();
			ShowPremiumBuyBtn();
        }

        /// <summary>
        /// Redraws all three panels and the budget toolbar. The SMS panel is redrawn only while SMS
        /// mode is on, since it is hidden otherwise.
        /// </summary>
        public void Update()
        {
            IncomePanel.Update();
            AccountPanel.Update();
            ExpensePanel.Update();
            if (SmsDistributionPanel != null && SmsModeIsOn)
            {
                SmsDistributionPanel.Update();
            }
            budgetToolBar.UpdateBudget();
        }

        /// <summary>
        /// Consumes the deferred-refresh flag set while the screen was hidden or through
        /// SetNeedUpdate.
        /// </summary>
        public void UpdateOnResume()
        {
            if (needUpdate)
            {
                Update();
                needUpdate = false;
            }
        }

        /// <summary>
        /// Shows the expiry alert once per request. Sync subscriptions are skipped, but the request
        /// flag is cleared for every license type.
        /// </summary>
        private void ShowSubscriptionExpiredAlert()
        {
	        if (settingsService.NeedShowSubscriptionExpiredAlert)
	        {
		        if (IoCContainer.Container.Resolve<ILicenseManager>().LicenseType != LicenseType.SyncSubscription)
		        {
			        var daysLeft = IoCContainer.Container.Resolve<ILicenseManager>().ExpireDate.Subtract(DateTime.Now);
			        // The cast truncates, so 2.7 days left shows 2. Under one day, or after
			        // expiry, the count is 0 or less and no alert shows.
			        var daysCount = (int) daysLeft.TotalDays;
			        if (daysCount > 0)
			        {
				        DialogHelper.ShowOkAlert(this, string.Format(Text.Current.SubscribePopUpMessage, daysCount), string.Empty);
			        }
		        }

		        settingsService.NeedShowSubscriptionExpiredAlert = false;
	        }
        }
        
        private void OnFinanceSummaryClick(object sender, EventArgs e)
        {

        } 
    }
}

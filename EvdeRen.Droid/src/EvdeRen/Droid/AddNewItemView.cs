/*
 * A tile that creates a new category of the type given to SetType, either when its add button is
 * tapped or when a category coin is dropped on it. Both paths check the license and the per-type
 * category limit. Without a license and at the limit, they open the premium pitch; otherwise they
 * open EditCategoryActivity with the type. After a drop, an Ok result from that editor also opens
 * AddTransactionActivity, linking the dropped coin's category to the new one. Edit mode hides the
 * tile and ignores taps, and IsActive gates every coin callback.
 */
using System;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Data.Categories;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Premium;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Logic.Categories;
using Math = Java.Lang.Math;
using EvdeRen.Droid.Premium;
using CategoryType = Evderen.Services.CommonLogic.Enums.CategoryType;

namespace EvdeRen.Droid
{
    public class AddNewItemView : ItemView
    {
        /// <summary>
        /// Holds the enum's default (zero) value until SetType is called; every license, analytics,
        /// lock and acceptance check reads it.
        /// </summary>
        private CategoryType _itemType;
        Button _buttonAdd;

        /// <summary>
        /// Created lazily by UpdateLockIconVisibility and reused afterwards; it stays null for
        /// tiles that never need a lock.
        /// </summary>
        ImageView LockIcon;
        /// <summary>
        /// Filled by ResolveDependencies at the end of Initialize; the JNI-handle constructor skips
        /// Initialize, so on that path these stay null.
        /// </summary>
        ICategoryUiController categoryUiController;
        ICategoryLimitsFactory categoryLimitsFactory;
        IPremiumActivityIntentFactory premiumActivityIntentFactory;

        /// <summary>
        /// Used by the Xamarin.Android runtime to wrap an existing Java object; it does no
        /// inflation, layout or dependency setup.
        /// </summary>
        public AddNewItemView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public AddNewItemView(Context context) : base(context)
        {
            Initialize();
        }

        public AddNewItemView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        void Initialize()
        {
            // One item wide and full parent height, the same size EmptyItemView and
            // SmsCoinItemView use, so tiles line up in a row.
            var layoutParams = new LinearLayout.LayoutParams(MultipleScreens.ItemWidth, ViewGroup.LayoutParams.MatchParent);
            LayoutParameters = layoutParams;

            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.AddNewMenu, this);

            _buttonAdd = FindViewById<Button>(Resource.Id.buttonAdd);

            // The add button is a centered square of CoinDiameter on each side, so it sits where a
            // coin would.
            var buttonLp = new LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);
            buttonLp.Gravity = GravityFlags.Center;
            _buttonAdd.LayoutParameters = buttonLp;
            _buttonAdd.Click += OnButtonAddClick;

            ResolveDependencies();

        }

        void ResolveDependencies()
        {
            categoryUiController = IoCContainer.Container.Resolve<ICategoryUiController>();
            categoryLimitsFactory = IoCContainer.Container.Resolve<ICategoryLimitsFactory>();
            premiumActivityIntentFactory = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>();
        }


        /// <summary>
        /// Shows the premium lock on the tile when needed and returns true only when the lock is
        /// visible after the call.
        /// </summary>
        public bool UpdateLockIconVisibility()
        {
            // Only incoming-SMS and savings tiles can be locked; for any other type it returns
            // false and leaves an existing icon as it is.
            if (_itemType != CategoryType.IncomingSms && _itemType != CategoryType.Savings)
            {
                return false;
            }

            // The lock applies only when there is no license and the type's limits refuse another
            // category; a licensed user never sees it.
            if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense && !categoryLimitsFactory.FromType(_itemType).CanAddCategory())
            {
                if (LockIcon == null)
                {
                    // CreateLockIcon with a null argument builds a new, invisible ImageView with
                    // the current badge; it becomes visible just below.
                    LockIcon = CreateLockIcon(LockIcon);
                    AddView(LockIcon);
                }
                else
                {
                    // Badge drawable and size depend on sale and promo state, which can change
                    // between calls, so an existing icon is refreshed rather than kept as first
                    // built.
                    var resource = GetResource();
                    LockIcon.SetImageResource(resource);
                    LockIcon.LayoutParameters = GenerateLp();
                }
                LockIcon.Visibility = ViewStates.Visible;
                return true;
            }
            // Licensed, or still under the limit: an existing lock is made invisible and the
            // result is false.
            HideLock();

            return false;
        }

        void HideLock()
        {
            if (LockIcon != null)
            {
                LockIcon.Visibility = ViewStates.Invisible;
            }
        }


        // this method for second type item 'new' payee/category
        public override bool OnTouchEvent(MotionEvent e)
        {
            // In edit mode nothing is consumed; otherwise only touches that TouchHelper reports as
            // inside the add button are consumed.
            if (EditMode)
            {
                return false;
            }
            if (TouchHelper.OnTouchIfInside(e, _buttonAdd))
            {
                return true;
            }
            return false;
        }


        public override void OnCoinOver(CoinEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }

            base.OnCoinOver(e);
        }

        public override void OnCoinOut(CoinEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }
            base.OnCoinOut(e);
        }

       
        /// <summary>
        /// Answers whether a hovering coin may be dropped here. Only coins whose source is a
        /// CategoryItemView qualify, judged by IsCoinAcceptable; other sources and inactive tiles
        /// get false.
        /// </summary>
        public override bool OnCoinDropping(CoinEventArgs e)
        {
            if (!IsActive)
            {
                return false;
            }

            // 'new' payee/category
            CategoryItemView source = e.source as CategoryItemView;
            if (source != null)
            {
                var isCoinAcceptable = IsCoinAcceptable(source);
                return isCoinAcceptable;
            }
            else
            {
                return false;
            }
        }

        public override void OnCoinDropped(CoinEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }

            // This follows the same rule as ShowAddCategoryScreen. Unlicensed and at the type's
            // limit opens the premium pitch, and any other case opens the category editor.
            if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
            {
                if (!categoryLimitsFactory.FromType(_itemType).CanAddCategory())
                {
                    StartPremiumPitchActivity();
                }
                else
                {
                    StartAddCategoryScreenOnCoinDropped(e);
                }
            }
            else
            {
                StartAddCategoryScreenOnCoinDropped(e);
            }
        }

        void StartAddCategoryScreenOnCoinDropped(CoinEventArgs e)
        {
            System.Console.WriteLine("***************************3");
            var intent = new Intent(Context, typeof(EditCategoryActivity));
            intent.PutExtra("EditCategoryExtra_CategoryType", (int)_itemType);

            ((MainScreenActivity)Context).StartForResult(intent, (result, resultIntent) =>
                {
                    if (result == Android.App.Result.Ok)
                    {
                        var sourceUid = GetSourceUid(e);

                        if (categoryUiController.IsCategoryExists(sourceUid) && categoryUiController.Get(sourceUid).Deleted == false)
                        {
                            // The new category's uid is read from the result extra
                            // EditCategoryExtra_CategoryUid.
                            AddTransaction(GetSourceUid(e), categoryUiController.Get(resultIntent.GetStringExtra("EditCategoryExtra_CategoryUid")));
                        }
                    }
                });

            }
        void AddTransaction(string sourceUid, Category destCategory)
        {
                var intent = new Intent(Context, typeof(AddTransactionActivity));
                var sourceCategory = categoryUiController.Get(sourceUid);

                // An incoming-SMS source is never linked to a Legacy destination; the method
                // returns before starting any activity.
                if (sourceCategory.CategoryType == CategoryType.IncomingSms && destCategory.CategoryType == CategoryType.Legacy)
                {
                    return;
                }

                intent.PutExtra("AddTransactionExtra_SourceCategoryUid", sourceUid);
                intent.PutExtra("AddTransactionExtra_DestinationCategoryUid", destCategory.Uid);
                ((MainScreenActivity)Context).StartActivity(intent);
         }

        /// <summary>
        /// Resolves the uid of the category a dropped coin came from. A category coin gives its
        /// category's uid, and an SMS coin gives the category uid in its SMS meta info. Any other
        /// source, or a category view with no category, yields an empty string.
        /// </summary>
        string GetSourceUid(CoinEventArgs coinEventArgs)
        {
            var sourceUid = string.Empty;

            var categoryItemView = coinEventArgs.source as CategoryItemView;
            var category = categoryItemView != null ? categoryItemView.Category : null;
            if (category != null)
            {
                sourceUid = category.Uid;
            }

            var sms = coinEventArgs.source as SmsCoinItemView;
            if (sms != null)
            {
                sourceUid = sms.GetSmsMetaInfo().CategoryUid;
            }
            return sourceUid;
        }

        void OnButtonAddClick(object sender, EventArgs e)
        {
            // A true result from PreventFastDoubleClick with a 500 ms window ends the click here,
            // so a quick double tap opens only one screen.
            if (ClickHelper.PreventFastDoubleClick(sender, 500))
            {
                return;
            }

            if (EditMode)
            {
                return;
            }

            ShowAddCategoryScreen();
        }

        void ShowAddCategoryScreen()
        {
            // Unlicensed and at the type's limit logs the premium-view event and opens the pitch.
            // In every other case it opens the category editor.
            if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense &&
                !categoryLimitsFactory.FromType(_itemType).CanAddCategory())
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.ViewPremiumFromAddCategoryClick);
                StartPremiumPitchActivity();
            }
            else
            {
                StartAddCategoryScreen();
            }
        }


        void StartPremiumPitchActivity()
        {
            var intent = premiumActivityIntentFactory.Create(Context, PremiumFromScreenEnum.AddCategory);
            Context.StartActivity(intent);
        }

        void StartAddCategoryScreen()
        {
            var intent = new Intent(Context, typeof(EditCategoryActivity));
            intent.PutExtra("EditCategoryExtra_CategoryType", (int)_itemType);

            // The analytics event depends on the type: Expense and Legacy share one event, and
            // Standard logs none.
            if (_itemType == CategoryType.Expense || _itemType == CategoryType.Legacy)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SelectSpendingClick);

            if (_itemType == CategoryType.IncomingSms)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SelectIncomingClick);

            if (_itemType == CategoryType.Savings)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SelectGoalTypeClick);

            ((MainScreenActivity)Context).StartActivity(intent);
        }


        public override void EnableEditMode()
        {
            base.EnableEditMode();
            // Made invisible rather than gone, so the tile keeps its width in the row while
            // editing.
            this.Visibility = ViewStates.Invisible;
        }

        public override void DisableEditMode()
        {
            base.DisableEditMode();
            this.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Allowed drops by source type and tile type: IncomingSms onto Expense or Standard;
        /// Expense onto Savings, Standard or Expense; Standard onto Expense, Savings or Standard.
        /// For example, a Standard coin on a Savings tile gives true, and an IncomingSms coin on a
        /// Savings tile gives false.
        /// </summary>
        private bool IsCoinAcceptable(CategoryItemView source)
        {
            var itemCategoryType = source.Category.CategoryType;
            var itemType = _itemType;


            if (itemCategoryType == CategoryType.IncomingSms && itemType == CategoryType.Expense)
                return true;
            if (itemCategoryType == CategoryType.IncomingSms && itemType == CategoryType.Standard)
                return true;
            if (itemCategoryType == CategoryType.Expense && itemType == CategoryType.Savings)
                return true;
            if (itemCategoryType == CategoryType.Expense && itemType == CategoryType.Standard)
                return true;
            if (itemCategoryType == CategoryType.Standard && itemType == CategoryType.Expense)
                return true;
            if (itemCategoryType == CategoryType.Standard && itemType == CategoryType.Savings)
                return true;
            if (itemCategoryType == CategoryType.Standard && itemType == CategoryType.Standard)
                return true;
            if (itemCategoryType == CategoryType.Expense && itemType == CategoryType.Expense)
                return true;
            return false;
        }

        /// <summary>
        /// Only stores the type; the lock icon is updated when UpdateLockIconVisibility is called.
        /// </summary>
        public void SetType(CategoryType newType)
        {
            _itemType = newType;
        }
    }
}

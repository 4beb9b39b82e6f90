/*
 * A coin with an icon that adds a category progress view, an optional lock overlay, and touch
 * handling through CoinStandartTouchBehavior. Both context constructors set up the touch behaviour
 * and fetch the progress factory from the IoC container. On the first SetCategory, the factory
 * builds a progress view for that category type. The view is inserted just below a tagged child
 * and then gets the category and colour.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Enums;
using MainScreen.Coins;
using MainScreen.Coins.Factory;
using MainScreen.Coins.Progress;

namespace EvdeRen.Droid
{
    public class CoinView : CoinViewWithIcon
    {
        /// <summary>
        /// Resolved in Initialize, which only the context constructors call.
        /// </summary>
        ICoinProgressFactory coinProgressFactory;
        ICoinProgressView coinProgressView;
        View LockView;

        public CoinView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public CoinView(Context context)
            : base(context)
        {
            Initialize();
        }

        public CoinView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize();
        }

        /// <summary>
        /// Both properties read coinProgressView, which exists only after the first SetCategory.
        /// </summary>
        public View ImageProgress
        {
            get{ return coinProgressView.GetView(); }
        }

        public float ProgressYOriginal { 
            get{ return coinProgressView.GetProgress(); }
        }

        /// <summary>
        /// The lock overlay is created on the first locked call and centred. Later calls only
        /// toggle it between Visible and Gone, and an unlocked call before any lock does nothing.
        /// </summary>
        public void UpdateViewOpacity(bool lockFlag)
        {
            if (lockFlag)
            {
                if (LockView == null)
                {
                    LockView = new View(this.Context);
                    var viewParams = new RelativeLayout.LayoutParams(MultipleScreens.CoinDiameter, MultipleScreens.CoinDiameter);

                    viewParams.AddRule(LayoutRules.CenterInParent);
                    LockView.LayoutParameters = viewParams;
                    LockView.SetBackgroundResource(Resource.Drawable.Lock_White_Background);
                    this.AddView(LockView);
                }
                else
                {
                    LockView.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                if (LockView != null)
                {
                    LockView.Visibility = ViewStates.Gone;
                }
                    
            }
        }
            

        public override bool OnTouchEvent(MotionEvent e)
        {
            return TouchBehavior.OnTouchEvent(e);
        }

        public override void SetCategory(Category category, ExpenseColor color, bool fromMainScreen = false)
        {
            // The base always receives fromMainScreen as true, whatever the caller passed.
            base.SetCategory(category, color, fromMainScreen: true);

            AddProgressViewIfNeeded(category.CategoryType);
            coinProgressView.SetCategory(category, color);
        }

        void AddProgressViewIfNeeded(CategoryType categoryType)
        {
            // Only the first call builds the view. Later categories, even of another type, reuse
            // the view built for the first type.
            if (coinProgressView != null)
            {
                return;
            }

            coinProgressView = coinProgressFactory.Create(Context, categoryType);

            // The progress view names the tag of the child it must sit under; if no such child
            // exists, setting the category fails with an exception.
            var coinImage = FindViewWithTag((Java.Lang.Object) coinProgressView.GetViewTagToPlaceUnder());
            if (coinImage == null)
            {
                throw new Exception();
            }

            // Inserting at that child's index pushes the child one place later, so it draws over
            // the progress view.
            var index = IndexOfChild(coinImage);
            AddView(coinProgressView.GetView(), index, coinProgressView.GetLayoutParams());
        }

        void Initialize()
        {
            TouchBehavior = new CoinStandartTouchBehavior(this);
            coinProgressFactory = IoCContainer.Container.Resolve<ICoinProgressFactory>();
        }
    }
}

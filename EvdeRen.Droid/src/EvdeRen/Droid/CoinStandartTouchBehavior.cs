/*
 * Touch behavior for ordinary category coins. Releasing a coin without dragging logs an analytics
 * event that depends on the category kind, then opens FeedActivity with the category's name and
 * uid. When a coin is taken out or put back, it animates the coin parts in directions chosen by
 * category type. While the Halloween interface is available, it also swaps the coin's background.
 */
using Android.Animation;
using Android.Views;
using EvdeRen.Data;
using EvdeRen.Data.Sms;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using Logic.HalloweenSale;

namespace EvdeRen.Droid
{
    public class CoinStandartTouchBehavior : BaseMoveableCoinTouchBehavior
    {
        public CoinStandartTouchBehavior(CoinView coinView) : base(coinView)
        {
        }

        /// <summary>
        /// Assumes the coin sits inside a CategoryItemView. An account category that is also
        /// incoming or savings logs both events.
        /// </summary>
        protected override void OnTouchUp()
        {
            var categoryItemView = (CategoryItemView)CoinView.FindParentItemView();
            var category = categoryItemView.Category;

            if (category.IsAccountType)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.SelectAccountClick);

            if (category.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.IncomingSms)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.IncomingClick);

            if (category.CategoryType == Evderen.Services.CommonLogic.Enums.CategoryType.Savings)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.GoalImpulseViewClicked);

            OpenTransactionsList();
        }
        protected override void RemoveImageViews(int ms = 100)
        {
            // The cast assumes a CoinViewWithIcon, whose category chooses the animation. Archived
            // coins are left untouched.
            switch ((CoinView as CoinViewWithIcon).Category.CategoryType)
            {
                case Evderen.Services.CommonLogic.Enums.CategoryType.IncomingSms:
                    {
                        // For incoming coins, the progress and coin images use a fixed 10 ms while
                        // the icon uses ms. The progress image moves down toward its original Y,
                        // and the coin and icon move right.
                        AnimateCoin((CoinView as CoinView).ImageProgress, true, AnimationDirection.Down, 10, (CoinView as CoinView).ProgressYOriginal);
                        AnimateCoin(CoinView.ImageCoin, true, AnimationDirection.Right, 10, 0);
                        AnimateIcon((CoinView as CoinViewWithIcon).ImageIcon, true, AnimationDirection.Right, ms);
                        SetCoinBackground(true, false);
                    }
                    break;
                case Evderen.Services.CommonLogic.Enums.CategoryType.Savings:
                    {
                        // Savings coins have no separate coin image animated; the progress image
                        // and the icon both move down.
                        AnimateCoin((CoinView as CoinView).ImageProgress, true, AnimationDirection.Down, ms, (CoinView as CoinView).ProgressYOriginal);
                        AnimateCoin((CoinView as CoinViewWithIcon).ImageIcon, true, AnimationDirection.Down, ms, 0);
                        // Savings passes false for top, so the Halloween background uses the
                        // bottom variant; incoming and default coins use the top variant.
                        SetCoinBackground(false, false);
                    }
                    break;
                case Evderen.Services.CommonLogic.Enums.CategoryType.Archived:
                    break;
                default:
                    {
                        AnimateCoin(CoinView.ImageCoin, true, AnimationDirection.Right, ms, 0);
                        AnimateIcon((CoinView as CoinViewWithIcon).ImageIcon, true, AnimationDirection.Right, ms);
                        SetCoinBackground(true, false);
                    }
                    break;
            }
        }
        /// <summary>
        /// Reverses RemoveImageViews: the same parts animate back in, in the same directions, all
        /// for ms.
        /// </summary>
        protected override void AddImageViews(int ms)
        {
            switch ((CoinView as CoinViewWithIcon).Category.CategoryType)
            {
                case Evderen.Services.CommonLogic.Enums.CategoryType.IncomingSms:
                    {
                        AnimateCoin(CoinView.ImageCoin, false, AnimationDirection.Right, ms, 0);
                        AnimateCoin((CoinView as CoinView).ImageProgress, false, AnimationDirection.Down, ms, (CoinView as CoinView).ProgressYOriginal);
                        AnimateIcon((CoinView as CoinViewWithIcon).ImageIcon, false, AnimationDirection.Right, ms);
                        SetCoinBackground(false, true);
                    }
                    break;
                case Evderen.Services.CommonLogic.Enums.CategoryType.Savings:
                    {
                        AnimateCoin((CoinView as CoinView).ImageProgress, false, AnimationDirection.Down, ms, (CoinView as CoinView).ProgressYOriginal);
                        SetCoinBackground(false, true);
                        AnimateIcon((CoinView as CoinViewWithIcon).ImageIcon, false, AnimationDirection.Down, ms);
                    }
                    break;
                case Evderen.Services.CommonLogic.Enums.CategoryType.Archived:
                    break;
                default:
                    {
                        AnimateCoin(CoinView.ImageCoin, false, AnimationDirection.Right, ms, 0);
                        AnimateIcon((CoinView as CoinViewWithIcon).ImageIcon, false, AnimationDirection.Right, ms);
                        SetCoinBackground(false, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless the Halloween interface is available. Adding restores the plain
        /// nomoon background; removing picks the top or bottom coin variant from top.
        /// </summary>
        private void SetCoinBackground(bool top, bool adding)
        {
            if (IoCContainer.Container.Resolve<IHalloweenSaleManager>().InterfaceAvailable)
            {
                if (adding)
                    CoinView.SetBackgroundResource(Resource.Drawable.nomoon);
                else
                    CoinView.SetBackgroundResource(top ? Resource.Drawable.nomoon_coin_top : Resource.Drawable.nomoon_coin_bottom);
            }
        }

        /// <summary>
        /// Both the coin view's context and MainScreenActivity.Current are used, so the main screen
        /// activity must be current when a coin is tapped.
        /// </summary>
        private void OpenTransactionsList()
        {
            var intent = new Android.Content.Intent(CoinView.Context, typeof(FeedActivity));
            var categoryItemView = (CategoryItemView)CoinView.FindParentItemView();
            intent.PutExtra("FeedActivityTitle", categoryItemView.Category.Name);
            intent.PutExtra("TransactionsListExtra_CategoryUid", categoryItemView.Category.Uid);
            MainScreenActivity.Current.StartActivity(intent);
        }
    }
}

/*
 * A shared base for row tiles that adds an edit-mode flag and helpers for the premium badge
 * ImageView. The badge's drawable and size are chosen from the Halloween sale, the general sale
 * and the promo announcement. All three are resolved from the IoC container in Initialize.
 * AddNewItemView calls these helpers each time it shows its lock, so the badge follows the current
 * sale state.
 */
using System;
using EvdeRen.Logic;
using EvdeRen.Data;
using EvdeRen.Data.Categories;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Logic.Sms;
using EvdeRen.Droid.Promo;
using EvdeRen.Premium;
using Android.Animation;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Environment = System.Environment;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Debug = System.Diagnostics.Debug;
using Logic.HalloweenSale;
using Logic.SaleSpace;

namespace EvdeRen.Droid
{
    public class ItemView : BaseItemView
    {
        private IHalloweenSaleManager halloweenSaleManager;
        private ISaleManager saleManager;
        private IPromoManager promoManager;

        public ItemView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public ItemView(Context context) : base(context)
        {
            Initialize();
        }

        public ItemView(Context context, IAttributeSet attr) : base(context, attr)
        {
            Initialize();
        }

        /// <summary>
        /// Changed only through EnableEditMode and DisableEditMode, which subclasses override to
        /// hide or show themselves.
        /// </summary>
        public bool EditMode { get; private set; }

        private void Initialize()
        {
            halloweenSaleManager = IoCContainer.Container.Resolve<IHalloweenSaleManager>();
            saleManager = IoCContainer.Container.Resolve<ISaleManager>();
            promoManager = IoCContainer.Container.Resolve<IPromoManager>();
            EditMode = false;
        }

        public virtual void EnableEditMode()
        {
            EditMode = true;
        }

        public virtual void DisableEditMode()
        {
            EditMode = false;
        }

        /// <summary>
        /// Returns the given icon unchanged if there is one; otherwise it builds a new invisible
        /// badge.
        /// </summary>
        protected ImageView CreateLockIcon (ImageView lockIcon)
        {
            if (lockIcon == null)
            {
                var resource = GetResource();
                return CreateIcon(resource, lockIcon);
            }
            return lockIcon;
        }

        /// <summary>
        /// Always builds a new ImageView, whatever is passed in; the caller sets visibility and
        /// adds it to the layout.
        /// </summary>
        protected ImageView CreateIcon(int resource, ImageView lockIcon)
        {
            lockIcon = new ImageView(Context);
            lockIcon.Visibility = ViewStates.Invisible;
            lockIcon.SetImageResource(resource);
            lockIcon.LayoutParameters = GenerateLp();
            return lockIcon;
        }

        /// <summary>
        /// Any sale gives disclosure_pro_badge. With no sale, an active announcement gives
        /// new_badge, and otherwise disclosure_pro_badge_pumpkin is used.
        /// </summary>
        protected int GetResource()
        {
            return IsSaleEnabled() ? Resource.Drawable.disclosure_pro_badge : promoManager.AnnouncementEnabled ?
                Resource.Drawable.new_badge : Resource.Drawable.disclosure_pro_badge_pumpkin;
        }

        protected FrameLayout.LayoutParams GenerateLp()
        {
            // Sale and announcement badges use their own wrap-content size. The pumpkin badge is
            // scaled to the coin: with CoinDiameter 100 it is 30 px wide and 38 px high.
            var imagewidth = IsSaleEnabled() || promoManager.AnnouncementEnabled ? WindowManagerLayoutParams.WrapContent : (int)(MultipleScreens.CoinDiameter * 0.3);
            var imageheight = IsSaleEnabled() | promoManager.AnnouncementEnabled ? WindowManagerLayoutParams.WrapContent : (int)(MultipleScreens.CoinDiameter * 0.38);
            var layoutParams = new FrameLayout.LayoutParams(imagewidth, imageheight);
            // Pinned to the top-right corner, 15 dp in from the top and right edges.
            layoutParams.Gravity = GravityFlags.Right | GravityFlags.Top;
            layoutParams.SetMargins(0, MultipleScreens.DpToPx(15), MultipleScreens.DpToPx(15), 0);
            return layoutParams;
        }

        protected bool IsSaleEnabled()
        {
            // True when either the Halloween sale or the general sale is on.
            return halloweenSaleManager.IsSaleEnabled() || saleManager.IsSaleEnabled();
        }

    }
}

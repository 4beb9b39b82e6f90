/*
 * A FrameLayout base for the tiles in an items row that takes part in coin drag events. It
 * implements ICoinEventListener with no-op virtual hooks that subclasses override. It also keeps
 * an IsActive flag and a cached reference to the enclosing BaseItemsContainer.
 */
using System;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.Categories;
using EvdeRen.Logic.License;
using EvdeRen.Droid.Promo;
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Thread = System.Threading.Thread;

namespace EvdeRen.Droid
{
    public class BaseItemView : FrameLayout, ICoinEventListener
    {
        private BaseItemsContainer _parent;
        /// <summary>
        /// Starts true; the subclasses' coin handlers return early while it is false.
        /// </summary>
        private bool _isActive = true;

        public BaseItemView(IntPtr dnu, Android.Runtime.JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public BaseItemView(Context context) : base(context)
        {
        }

        public BaseItemView(Context context, IAttributeSet attr) : base(context, attr)
        {
        }

        public BaseItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public virtual void TakeCoinOut(bool isCoinOut, int ms = 100)
        {
        }

        public virtual void OnCoinOver(CoinEventArgs e)
        {
        }

        public virtual void OnCoinOut(CoinEventArgs e)
        {
        }

        public virtual void OnCoinDropped(CoinEventArgs e)
        {
        }

        /// <summary>
        /// The default answer refuses every drop.
        /// </summary>
        public virtual bool OnCoinDropping(CoinEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Walks up the view parents to the nearest BaseItemsContainer and caches it, so later
        /// calls skip the walk. It throws when no ancestor is a container, for example before the
        /// view is attached.
        /// </summary>
        public BaseItemsContainer FindParentItemsContainer()
        {
            if (_parent != null)
            {
                return _parent;
            }

            IViewParent parent = Parent;
            while (parent != null)
            {
                if (parent is BaseItemsContainer)
                {
                    _parent = (BaseItemsContainer)parent;
                    return _parent;
                }
                parent = parent.Parent;
            }
            throw new Exception("ItemView outside of ItemsContainer");
        }

        /// <summary>
        /// Explicit interface members that report the view's current laid-out size, which is zero
        /// before layout.
        /// </summary>
        int ICoinEventListener.Width
        {
            get { return this.Width; }
        }

        int ICoinEventListener.Height
        {
            get { return this.Height; }
        }
    }
}

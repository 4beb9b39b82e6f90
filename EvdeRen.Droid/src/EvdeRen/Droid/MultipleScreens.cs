/*
 * Computes pixel sizes for layouts from the display metrics, theme and resources captured by Init.
 * Init must be called with a context first: most properties throw otherwise, and StatusBarHeight
 * and ActionBarHeight read the stored context directly. Derived sizes build on each other. The
 * available height (screen minus action bar and status bar) is split into fifths for panels and
 * items, and coin sizes are taken from the item height.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using System;

namespace EvdeRen.Droid
{
    /// <summary>
    /// Implements calculations functions for buildings workable on different screens
    /// </summary>
    public static class MultipleScreens
    {
        /// <summary>
        /// Holds placeholder metrics until Init replaces them with the resources' own metrics;
        /// DpToPx uses this field without an init check.
        /// </summary>
        private static DisplayMetrics _displayMetrics = new DisplayMetrics();

        private static Resources _resources;

        private static Context _context;

        private static bool initialized = false;

        /// <summary>
        /// Stores the context; later property reads resolve the theme and resources through it.
        /// </summary>
        public static void Init(Context context)
        {
            _context = context;
            _resources = context.Resources;
            _displayMetrics = _resources.DisplayMetrics;
            initialized = true;
        }

        public static int DpToPx(float dp)
        {
            // Multiplies dp by density: 16 dp at density 3 gives 48 px. The cast drops fractions,
            // so 1.5 dp at density 1.5 gives 2 (2.25 truncated).
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, _displayMetrics);
        }

        public static int ScreenWidth
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return _displayMetrics.WidthPixels;
            }
        }

        public static int ScreenHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return _displayMetrics.HeightPixels;
            }
        }

        public static int AvailableScreenHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // Example: a 1920 px screen with a 168 px action bar and a 72 px status bar leaves
                // 1680 px.
                return ScreenHeight - ActionBarHeight - StatusBarHeight;
            }
        }

        public static int ActionBarHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("CallMultipleScreens.Init first");
                }
                TypedValue tv = new TypedValue();
                int height = 0;
                // Resolves the theme's actionBarSize attribute; if it cannot be resolved, the
                // height stays 0.
                if (_context.Theme.ResolveAttribute(Resource.Attribute.actionBarSize, tv, true))
                {
                    height = TypedValue.ComplexToDimensionPixelSize(tv.Data, _context.Resources.DisplayMetrics);
                }
                return height;
            }
        }

        public static int StatusBarHeight
        {
            get
            {
                int result = 0;
                // Reads the platform dimension "status_bar_height"; when the id is not found (0),
                // the result is 0. Unlike most properties here, this one has no init check.
                int resourceId = _context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
                if (resourceId > 0)
                {
                    result = _context.Resources.GetDimensionPixelSize(resourceId);
                }
                return result;
            }
        }

        public static float ScreenDensityFactor
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return _displayMetrics.Density;
            }
        }

        public static int LowerBarHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(0 * _displayMetrics.Density);
            }
        }

        public static int PanelHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // A fifth of the available height, truncated: 1680 gives 336.
                return (int)(AvailableScreenHeight / 5.0);
            }
        }

        public static int IncomePanelHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return PanelHeight;
            }
        }

        public static int AccountPanelHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return PanelHeight;
            }
        }

        public static int CoinDiameter
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // Takes the item height minus 35 dp, at 70%: an item of 336 px at density 3 gives
                // (336 - 105) * 0.7 = 161.7, truncated to 161.
                return (int)((ItemHeight - 35 * _displayMetrics.Density) * 0.7);
            }
        }

        public static int CoinIconDiameter(Resources resources)
        {
            string qualifier = resources.GetString(Resource.String.QualifierExpression);

            // The icon shrinks to 60% of CoinDiameter only when the QualifierExpression string is
            // "hdpi" and the screen is under 1000 px high; for example, 161 becomes 96.
            if (qualifier == "hdpi" && ScreenHeight < 1000)
            {
                return (int)(CoinDiameter * 0.6f);
            }

            return CoinDiameter;
        }

        public static int CoinDiameterOpened
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // Same base as CoinDiameter, scaled by a further 5%: 231 * 0.735 = 169.785, so
                // 169.
                return (int)((ItemHeight - 35 * _displayMetrics.Density) * 0.7 * 1.05);
            }
        }

        public static int LogTransactionHintTextSize(Resources resources)
        {
            string qualifier = resources.GetString(Resource.String.QualifierExpression);

            // Returns a fixed size that is not scaled by density; only the "hdpi" qualifier string
            // gets the smaller value.
            if (qualifier == "hdpi")
            {
                return 18;
            }

            return 22;
        }

        public static int ItemWidth
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // A quarter of the screen width: 1080 gives 270.
                return (int)(ScreenWidth / 4.0);
            }
        }

        public static int ItemHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(AvailableScreenHeight / 5.0);
            }
        }

        public static int IncomePanelPaddingTop
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(3.0f * _displayMetrics.Density);
            }
        }

        public static int IncomePanelPaddingBottom
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(0);
            }
        }

        public static int AccountPanelPaddingTop
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(3.0f * _displayMetrics.Density);
            }
        }

        public static int AccountPanelPaddingBottom
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(0);
            }
        }

        public static int ScrollEdgeWidth
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                return (int)(15 * _displayMetrics.Density);
            }
        }

        public static int FeedNewsCardHeight
        {
            get
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                var headerHeight = DpToPx(210);
                // The image is half as tall as it is wide and is added to a 210 dp header (630 px
                // at density 3).
                var imageHeight = (int)(FeedNewsCardBodyImageWidth * 0.5); 
                return headerHeight + imageHeight;
            }
        }

        public static int FeedNewsCardBodyImageWidth
        {
            get 
            {
                if (!initialized)
                {
                    throw new Exception("Call MultipleScreens.Init first");
                }
                // Screen width minus the card margin on both sides, each margin reduced by 2 dp.
                // With a 24 px margin at density 3, this gives 1080 - 2 * (24 - 6) = 1044, so
                // FeedNewsCardHeight is 630 + 522 = 1152.
                return (int)(ScreenWidth - 2 * ((int)_context.Resources.GetDimension(Resource.Dimension.cardview_margin_list) - DpToPx(2)));
            }
        }
    }
}

/*
 * Shows a horizontal row of dots for a ViewPager, one per page, with the selected page's dot
 * highlighted. SetViewPager builds the dots, subscribes to page changes and applies the first
 * selection. OnPageSelected then gives the dot losing selection the unselected drawable and
 * _animationIn, and gives the dot gaining it the selected drawable and _animationOut. Only one
 * instance of each animator exists, so every dot shares them and they are retargeted on each
 * change. CheckIndicatorConfiguration must run before any dot is built, because it supplies sizes,
 * drawables and the animators.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Math = System.Math;


namespace EvdeRen.Droid
{
    
public class CircleIndicator : LinearLayout, ViewPager.IOnPageChangeListener
{
    /// <summary>
    /// Size in dp, turned into pixels by Dip2Px, used for width, height and margin whenever any of
    /// them is negative.
    /// </summary>
    private const int DefaultWidth = 5;

    private ViewPager _viewPager;
    /// <summary>
    /// Played on the dot that loses selection; unless a reverse resource is given, it is
    /// _animatorResId run backwards.
    /// </summary>
    private Animator _animationIn;
    private Animator _animationOut;


    private int _currentPosition;
    /// <summary>
    /// -1 marks these as unset, so the first CheckIndicatorConfiguration replaces them with the 5dp
    /// default.
    /// </summary>
    private int _indicatorHeight = -1;
    private int _indicatorWidth = -1;
    private int _indicatorMargin = -1;
    private int _indicatorBackgroundResourceId = Resource.Drawable.ps_indicator_white;
    private int _unselectedIndicatorBackgroundResourceId = Resource.Drawable.ps_indicator_grey;
    private int _animatorResId = Resource.Animator.scale_with_alpha;
    /// <summary>
    /// 0 means no separate reverse animator, so _animationIn is derived by playing _animatorResId
    /// through ReverseInterpolator.
    /// </summary>
    private int _animatorReverseResId = 0;


    /// <summary>
    /// Wraps an existing Java object and skips Initialize, so the animators stay null until
    /// ConfigureAnimator runs.
    /// </summary>
    public CircleIndicator(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }


    public CircleIndicator(Context context) : base(context)
    {
        Initialize();
    }

    public CircleIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
    {
        Initialize();
    }

    public CircleIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
    {
        Initialize();
    }


    void Initialize()
    {
        Orientation = Orientation.Horizontal;
        SetGravity(GravityFlags.Center);
        CheckIndicatorConfiguration();
        this.SetLayerType(LayerType.Hardware, null);
    }



    public void ConfigureAnimator(int width, int height, int margin)
    {
        // Uses the white drawable as both selected and unselected background, the default
        // animator, and 0 so the reverse is derived.
        ConfigureAnimator(width, height, margin, Resource.Drawable.ps_indicator_white, Resource.Drawable.ps_indicator_white, Resource.Animator.scale_with_alpha, 0);
    }

    public void ConfigureAnimator(int width, int height, int margin, int unselectedBackgroundResourceId, int backgroundResourceId, int animatorId, int animatorReverseId)
    {
        _indicatorWidth = width;
        _indicatorHeight = height;
        _indicatorMargin = margin;

        _unselectedIndicatorBackgroundResourceId = unselectedBackgroundResourceId;
        _indicatorBackgroundResourceId = backgroundResourceId;

        _animatorResId = animatorId;
        _animatorReverseResId = animatorReverseId;

        // Running the check again reloads both animators from the new ids and replaces negative
        // sizes or zero ids with defaults.
        CheckIndicatorConfiguration();
    }


    private void CheckIndicatorConfiguration()
    {
        // Only negatives are replaced, so a width of 0 is kept as given.
        _indicatorWidth = _indicatorWidth < 0 ? Dip2Px(DefaultWidth) : _indicatorWidth;
        _indicatorHeight = _indicatorHeight < 0 ? Dip2Px(DefaultWidth) : _indicatorHeight;
        _indicatorMargin = _indicatorMargin < 0 ? Dip2Px(DefaultWidth) : _indicatorMargin;
        _animatorResId = _animatorResId == 0 ? Resource.Animator.scale_with_alpha : _animatorResId;

        // The resource is loaded twice when no reverse id is set, giving two separate instances
        // that can run on two dots at once.
        _animationOut = AnimatorInflater.LoadAnimator(Context, _animatorResId);
        if (_animatorReverseResId == 0)
        {
            _animationIn = AnimatorInflater.LoadAnimator(Context, _animatorResId);
            _animationIn.SetInterpolator(new ReverseInterpolator());
        }
        else
        {
            _animationIn = AnimatorInflater.LoadAnimator(Context, _animatorReverseResId);
        }
        _indicatorBackgroundResourceId = _indicatorBackgroundResourceId == 0 ? Resource.Drawable.ps_indicator_white : _indicatorBackgroundResourceId;
        // A zero unselected id falls back to the selected drawable, not to grey.
        _unselectedIndicatorBackgroundResourceId = _unselectedIndicatorBackgroundResourceId == 0 ? _indicatorBackgroundResourceId : _unselectedIndicatorBackgroundResourceId;
    }


    public void SetViewPager(ViewPager viewPager)
    {
        _viewPager = viewPager;
        // Must be read before CreateIndicators, which gives the dot at _currentPosition the
        // selected look.
        _currentPosition = viewPager.CurrentItem;
        CreateIndicators(viewPager);
        // Removing first keeps repeated calls from registering this listener twice.
        viewPager.RemoveOnPageChangeListener(this);
        viewPager.AddOnPageChangeListener(this);
        // Old and new index are equal here, so the same dot first gets the unselected look and
        // then the selected one.
        OnPageSelected(_currentPosition);
    }


    public void OnPageScrollStateChanged(int state)
    {

    }

    public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
    {

    }

    public void OnPageSelected(int position)
    {
        // Requires SetViewPager to have run; with no pages there are no dots to index.
        if (_viewPager.Adapter == null || _viewPager.Adapter.Count <= 0)
        {
            return;
        }

        // Ending a running animation before retargeting jumps its current dot to the final values
        // instead of leaving it mid-animation.
        if (_animationIn.IsRunning)
        {
            _animationIn.End();
        }

        if (_animationOut.IsRunning)
        {
            _animationOut.End();
        }

        // Child index equals page index because CreateIndicators adds one dot per page in order.
        View currentIndicator = GetChildAt(_currentPosition);
        currentIndicator.SetBackgroundResource(_unselectedIndicatorBackgroundResourceId);
        _animationIn.SetTarget(currentIndicator);
        _animationIn.Start();

        View selectedIndicator = GetChildAt(position);
        selectedIndicator.SetBackgroundResource(_indicatorBackgroundResourceId);
        _animationOut.SetTarget(selectedIndicator);
        _animationOut.Start();

        _currentPosition = position;
    }


    private void CreateIndicators(ViewPager viewPager)
    {
        // Clears dots from any earlier call so they are not appended twice.
        RemoveAllViews();
        if (viewPager.Adapter == null)
        {
            return;
        }
        var count = viewPager.Adapter.Count;
        if (count <= 0)
        {
            return;
        }

        for (var i = 0; i < count; i++)
        {
            if (i == _currentPosition)
            {
                AddIndicator(_indicatorBackgroundResourceId, _animationOut);
            }
            else
            {
                AddIndicator(_unselectedIndicatorBackgroundResourceId, _animationIn);
            }
        }
    }

    private void AddIndicator(int backgroundDrawableResId, Animator animator)
    {
        // Because the animator is shared, ending it here settles the previously added dot before
        // the new one becomes the target.
        if (animator.IsRunning)
        {
            animator.End();
        }

        View indicator = new View(Context);
        indicator.SetBackgroundResource(backgroundDrawableResId);
        var lp = new LinearLayout.LayoutParams(_indicatorWidth, _indicatorHeight);
        lp.LeftMargin = _indicatorMargin;
        lp.RightMargin = _indicatorMargin;
        indicator.LayoutParameters = lp;
        AddView(indicator);

        animator.SetTarget(indicator);
        animator.Start();
    }

    private int Dip2Px(int dp)
    {
        float density = Resources.DisplayMetrics.Density;
        // Adding 0.5 before truncating rounds to the nearest pixel: 5dp at density 1.5 gives 7.5 +
        // 0.5 = 8.
        return (int)(dp * density + 0.5f);
    }
}
}

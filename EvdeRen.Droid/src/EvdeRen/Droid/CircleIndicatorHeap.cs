/*
 * Draws page dots for a ViewPager with the selected dot kept at a fixed X near the screen centre
 * and the other dots placed left or right of it by absolute X. SetViewPager builds one grey dot
 * per page and records how many lie right of centre. On each page change MoveIndicator removes the
 * dot at one end and inserts a fresh grey dot at the other end. The dots therefore shift around a
 * centre dot that is never moved. AnimateCenter whitens and animates the child at the selected
 * index, which by construction is the centre dot.
 */
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;


namespace EvdeRen.Droid
{
    public class CircleIndicatorHeap : RelativeLayout, ViewPager.IOnPageChangeListener
{
    private const int DefaultWidth = 5;

    private ViewPager _viewPager;
    private int _currentPosition;
    private Animator _animationOut;

    private int _indicatorHeight = -1;
    private int _indicatorWidth = -1;
    private int _indicatorMargin = -1;
    private int _animatorResId = Resource.Animator.scale_with_alpha;
    /// <summary>
    /// X where the selected dot sits, computed once from the screen width rather than from this
    /// view's width.
    /// </summary>
    private float _centerX;
    /// <summary>
    /// Page count captured by CreateIndicators; MoveIndicator keeps the number of child dots equal
    /// to it.
    /// </summary>
    private int _itemsCount;
    /// <summary>
    /// Number of dots right of centre, which equals _itemsCount - 1 - selected position.
    /// </summary>
    private int _currentOffset;


    /// <summary>
    /// Wraps an existing Java object and skips Initialize, so _animationOut and _centerX are not
    /// set here.
    /// </summary>
    public CircleIndicatorHeap(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    public CircleIndicatorHeap(Context context) : base(context)
    {
        Initialize();
    }

    public CircleIndicatorHeap(Context context, IAttributeSet attrs) : base(context, attrs)
    {
        Initialize();
    }

    public CircleIndicatorHeap(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
    {
        Initialize();
    }


    void Initialize()
    {
        SetBackgroundColor(Resources.GetColor(Resource.Color.day_gradient_end));
        CheckIndicatorConfiguration();
        SetGravity(GravityFlags.CenterVertical);
        // Integer division comes first: a 1080px wide screen at density 3 gives 540 - 15 = 525.
        _centerX = (Resources.DisplayMetrics.WidthPixels / 2) - Dip2Px(DefaultWidth);
    }


    public void ConfigureAnimator(int width, int height, int margin)
    {
        _indicatorWidth = width;
        _indicatorHeight = height;
        _indicatorMargin = margin;
        CheckIndicatorConfiguration();
    }


    private void CheckIndicatorConfiguration()
    {
        _indicatorWidth = _indicatorWidth < 0 ? Dip2Px(DefaultWidth) : _indicatorWidth;
        _indicatorHeight = _indicatorHeight < 0 ? Dip2Px(DefaultWidth) : _indicatorHeight;
        _indicatorMargin = _indicatorMargin < 0 ? Dip2Px(DefaultWidth) : _indicatorMargin;
        _animatorResId = _animatorResId == 0 ? Resource.Animator.scale_with_alpha : _animatorResId;

        // Only one animator exists; it is retargeted to whichever dot becomes the centre.
        _animationOut = AnimatorInflater.LoadAnimator(Context, _animatorResId);
    }


    public void SetViewPager(ViewPager viewPager)
    {
        _viewPager = viewPager;
        _currentPosition = viewPager.CurrentItem;
        CreateIndicators(viewPager);
        viewPager.RemoveOnPageChangeListener(this);
        viewPager.AddOnPageChangeListener(this);
        // Must follow CreateIndicators, which sets _itemsCount: 5 pages with position 2 give an
        // offset of 2.
        _currentOffset = _itemsCount - 1 - _currentPosition;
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
        if (_viewPager.Adapter == null || _viewPager.Adapter.Count <= 0)
        {
            return;
        }

        // Equal positions, as in the first call from SetViewPager, only highlight the centre
        // without shifting any dots.
        if (_currentPosition == position)
        {
            AnimateCenter(position);
        }
        else
        {
            // Shifting first makes the child at index position the centre dot by the time
            // AnimateCenter reads it.
            MoveIndicator(position);
            AnimateCenter(position);
        }

        _currentPosition = position;
    }


    private void AnimateCenter(int position)
    {
        // Every dot at index i sits at _centerX + gap * (i - position), so this child is always
        // the one at the centre.
        View currentIndicator = GetChildAt(position);
        currentIndicator.SetBackgroundResource(Resource.Drawable.ps_indicator_white);
        _animationOut.SetTarget(currentIndicator);
        _animationOut.Start();
    }

    private void CreateIndicators(ViewPager viewPager)
    {
        RemoveAllViews();
        if (viewPager.Adapter == null)
        {
            return;
        }
        _itemsCount = viewPager.Adapter.Count;
        if (_itemsCount <= 0)
        {
            return;
        }

        // Each dot is inserted at child index i, so child order matches page order.
        for (var i = 0; i < _itemsCount - 1; i++)
        {
            AddIndicator(i);
        }
        AddIndicator(_itemsCount - 1);
    }

    private void AddIndicator(int indicatorPosition)
    {
        var indicator = CreateIndicator();
        var hGap = _indicatorWidth + 2 * _indicatorMargin;
        // Simplifies to _centerX + hGap * (i - current): with hGap 45 and current 2, dot 4 lands
        // at _centerX + 90 and dot 2 at _centerX.
        indicator.SetX(_centerX + hGap * (_itemsCount - 1 - _currentPosition) - hGap * (_itemsCount - indicatorPosition - 1));
        AddView(indicator, indicatorPosition);
    }


    private View CreateIndicator()
    {
        View indicator = new View(Context);
        indicator.SetBackgroundResource(Resource.Drawable.ps_indicator_grey);
        var lp = new LinearLayout.LayoutParams(_indicatorWidth, _indicatorHeight);
        lp.LeftMargin = _indicatorMargin;
        lp.RightMargin = _indicatorMargin;
        indicator.LayoutParameters = lp;
        return indicator;
    }

    private void MoveIndicator(int newPosition)
    {
        bool isLeft;
        // The offset changes by exactly one whatever the distance between old and new position.
        if (newPosition > _currentPosition)
        {
            --_currentOffset;
            isLeft = false;
        }
        else
        {
            ++_currentOffset;
            isLeft = true;
        }
        var indicator = CreateIndicator();
        if (isLeft)
        {
            // Moving left gains a dot on the right: the far-left dot goes and a new last dot is
            // placed at _centerX + gap * offset.
            RemoveViewAt(0);
            AddView(indicator, _itemsCount - 1);
            indicator.SetX(_centerX + (_indicatorWidth + 2 * _indicatorMargin) * _currentOffset);
        }
        else
        {
            RemoveViewAt(_itemsCount - 1);
            AddView(indicator, 0);
            // Moving right places the new first dot at _centerX - gap * position: 3 pages with new
            // position 1 give offset 1, so X = _centerX - gap.
            indicator.SetX(_centerX + (_indicatorWidth + 2 * _indicatorMargin) * (_currentOffset - (_itemsCount - 1)));
        }
        indicator.SetBackgroundResource(Resource.Drawable.ps_indicator_grey);
    }

    private int Dip2Px(int dp)
    {
        float density = Resources.DisplayMetrics.Density;
        return (int)(dp * density + 0.5f);
    }
}

}

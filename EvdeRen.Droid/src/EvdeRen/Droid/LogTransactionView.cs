/*
 * Shows a first-run overlay that darkens everything except a circular hole, then brings in a hint,
 * a looping falling coin and a done button. Callers set durations and text, then call
 * SetupPositions, which builds the animators, and only then call ShowContent. The animations chain
 * through their end events: the fog closes in, then the hint and button slide in, and when the
 * hint lands the coin starts falling. Tapping the button or the hole hides the overlay and raises
 * DoneBtnClick or HoleClick.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    public class LogTransactionView : RelativeLayout
    {
        FogView _fogView;
        TextView _text;
        PointF _textPosition;
        ObjectAnimator _textAnimation;
        ValueAnimator _fogViewAnimation;
        ObjectAnimator _doneBtnAnimation;
        ObjectAnimator _coinAnimation;
        Button _doneBtn;
        float _circleXc;
        float _circleYc;
        float _coinX;
        float _startCoinY;
        float _endCoinY;
        CoinAnimationView _coinView;
        int _fogAppearanceDuration;
        int _textAppearanceDuration;
        int _doneBtnAppearanceDuration;

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action DoneBtnClick = () => { };

        public event Action HoleClick = () => { };

        public LogTransactionView(Context context) : base(context)
        {
            Initialize();
        }

        public LogTransactionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public LogTransactionView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Durations are in milliseconds. They are read only when SetupPositions builds the
        /// animators, so this call must come before it to take effect.
        /// </summary>
        public void SetupAnimationParams(int fogAppearanceDuration, int textAppearanceDuration, int doneBtnAppearanceDuration)
        {
            _fogAppearanceDuration = fogAppearanceDuration;
            _textAppearanceDuration = textAppearanceDuration;
            _doneBtnAppearanceDuration = doneBtnAppearanceDuration;

        }

        /// <summary>
        /// The hole is set on the fog before SetupAnimations runs, because the fog animator's start
        /// value is computed from the hole center at that moment.
        /// </summary>
        public void SetupPositions(float circleXc, float circleYc, float circleRadius, float coinX, float startCoinY, float endCoinY, float textY)
        {
            _circleXc = circleXc;
            _circleYc = circleYc;
            _coinX = coinX;
            _startCoinY = startCoinY;
            _endCoinY = endCoinY;

            _fogView.Setup(_circleXc, _circleYc, circleRadius);
            _textPosition = new PointF(0, textY);
            SetupAnimations();
        }

        public void SetupText(string hintText, string doneBtnText)
        {
            _text.Text = hintText;
            _doneBtn.Text = doneBtnText;
        }

        void Initialize()
        {
            _fogAppearanceDuration = 800;
            _textAppearanceDuration = 500;
            _doneBtnAppearanceDuration = 300;

            _fogView = new FogView(Context);
            var fogParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            _fogView.LayoutParameters = fogParams;
            AddView(_fogView);

            _text = new TextView(Context);
            _text.SetTextSize(ComplexUnitType.Dip, MultipleScreens.LogTransactionHintTextSize(Resources));
            _text.Typeface = TypeFaces.GetTypeFace(Context, "Comfortaa-Regular.ttf");
            _text.SetTextColor(Color.White);
            _text.SetMaxLines(2);
            _text.Gravity = GravityFlags.CenterHorizontal;
            var p = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            // These rules do not decide the final position, because OnLayout places every child
            // itself without calling the base layout.
            p.AddRule(LayoutRules.AlignParentBottom);
            p.AddRule(LayoutRules.CenterHorizontal);
            _text.LayoutParameters = p;
            AddView(_text);
            _text.Visibility = ViewStates.Gone;

            _doneBtn = new Button(Context);
            var btnParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            btnParams.AddRule(LayoutRules.AlignParentBottom);
            _doneBtn.LayoutParameters = btnParams;
            _doneBtn.SetBackgroundResource(Resource.Drawable.ButtonOrangeSelector);
            _doneBtn.SetTextColor(Color.White);
            _doneBtn.SetAllCaps(true);
            // The whole overlay is hidden before listeners are notified, so a handler already sees
            // it gone.
            _doneBtn.Click += delegate
            {
                Visibility = ViewStates.Gone;
                DoneBtnClick();
            };
            _doneBtn.Visibility = ViewStates.Gone;
            AddView(_doneBtn);

            _coinView = new CoinAnimationView(Context);
            _coinView.LayoutParameters = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            AddView(_coinView);
            _coinView.Visibility = ViewStates.Gone;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The base pass sets this view's own size. Each child is then measured against the
            // parent's specs so that OnLayout can use its measured size.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            MeasureChild(_fogView, widthMeasureSpec, heightMeasureSpec);
            MeasureChild(_text, widthMeasureSpec, heightMeasureSpec);
            MeasureChild(_doneBtn, widthMeasureSpec, heightMeasureSpec);
            MeasureChild(_coinView, widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            _fogView.Layout(0, 0, _fogView.MeasuredWidth, _fogView.MeasuredHeight);
            // Hint and coin positions come from SetupPositions rather than from layout rules. The
            // button is pinned to the bottom edge across the full width.
            _text.Layout(0, (int)_textPosition.Y, MeasuredWidth, (int)_textPosition.Y + _text.MeasuredHeight);
            _doneBtn.Layout(0, MeasuredHeight - _doneBtn.MeasuredHeight, MeasuredWidth, MeasuredHeight);
            _coinView.Layout((int)_coinX, (int)_startCoinY, (int)_coinX + _coinView.MeasuredWidth, (int)_startCoinY + _coinView.MeasuredHeight);
        }

        void SetupAnimations()
        {
            _textAnimation = ObjectAnimator.OfFloat(_text, "x", Resources.DisplayMetrics.WidthPixels, 0);
            _textAnimation.SetInterpolator(new AccelerateInterpolator());
            _textAnimation.SetDuration(_textAppearanceDuration);

            // The coin is shown and its fall animator is created only once the hint has landed, so
            // the coin always appears after the hint.
            _textAnimation.AnimationEnd += (o, e) =>
            {
                _coinView.Visibility = ViewStates.Visible;

                _coinAnimation = ObjectAnimator.OfFloat(_coinView, "y", _startCoinY, _endCoinY);
                // Every run, including each repeat, first snaps the coin back to its start point
                // and fades it in over 50 ms.
                _coinAnimation.AnimationStart += (obj, ev) =>
                {
                    _coinView.SetX(_coinX);
                    _coinView.SetY(_startCoinY);
                    var alphaAnimation1 = ObjectAnimator.OfFloat(_coinView, "alpha", 0, 1);
                    alphaAnimation1.SetDuration(50);
                    alphaAnimation1.Start();
                };
                // At the bottom the coin fades out over 500 ms, and the fall restarts when that
                // fade ends, as long as the overlay is still visible.
                _coinAnimation.AnimationEnd += (obj, ev) =>
                {
                    var alphaAnimation2 = ObjectAnimator.OfFloat(_coinView, "alpha", 1, 0);
                    alphaAnimation2.SetDuration(500);
                    alphaAnimation2.Start();
                    alphaAnimation2.AnimationEnd += (obje, eve) =>
                    {
                        if (Visibility == ViewStates.Visible)
                            _coinAnimation.Start();
                    };

                };
                _coinAnimation.SetDuration(1000);
                _coinAnimation.Start();
            };

            // The hole's radius shrinks from the distance to the farthest screen corner, where the
            // hole clears the whole screen, down to the target radius, so the fog closes in around
            // the spot.
            _fogViewAnimation = ValueAnimator.OfFloat(_fogView.MaxDistanceToCorner(), _fogView.Radius);
            _fogViewAnimation.SetInterpolator(new AccelerateInterpolator());
            _fogViewAnimation.Update += delegate(object sender, ValueAnimator.AnimatorUpdateEventArgs e)
            {
                _fogView.UpdateRadius((float)e.Animation.AnimatedValue);
            };
            _fogViewAnimation.SetDuration(_fogAppearanceDuration);
            _fogViewAnimation.AnimationEnd += delegate
            {
                _text.Visibility = ViewStates.Visible;
                _textAnimation.Start();

                _doneBtn.Visibility = ViewStates.Visible;
                // The button rises from just below the bottom edge to its laid-out spot.
                // MeasuredHeight is read when the fog animation ends, after the view has been
                // measured.
                _doneBtnAnimation = ObjectAnimator.OfFloat(_doneBtn, "y", MeasuredHeight, MeasuredHeight - _doneBtn.MeasuredHeight);
                _doneBtnAnimation.SetDuration(_doneBtnAppearanceDuration);
                _doneBtnAnimation.Start();
            };
        }

        public void ShowContent()
        {
            _fogViewAnimation.Start();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Any touch that reaches the overlay marks the tutorial as seen, whether or not it
            // hits the hole.
            IoCContainer.Container.Resolve<ISettingsService>().LogExpenseTutorialShown = true;

            // A touch inside the hole hides the overlay, raises HoleClick and returns false so the
            // event is not consumed. Every other touch returns true and is swallowed, which keeps
            // the screen below inactive while the overlay is up.
            if (_fogView.IsTouchInsideHole(e))
            {
                Visibility = ViewStates.Gone;
                HoleClick();
                return false;
            }
            return true;
        }
    }
}

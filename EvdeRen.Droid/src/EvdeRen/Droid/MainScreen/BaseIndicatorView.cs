/*
 * Draws a 20dp notification badge: a filled orange circle with a white count centred in it, pinned
 * to the top-right of a FrameLayout parent. Each constructor runs Initialize, which sets the
 * layout, background and both paints. SetNotificationsCount stores the count, shows the view only
 * for a positive count, and invalidates it. OnDraw then paints the circle first and the number
 * over it.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid.MainScreen
{
	public class BaseIndicatorView : View
	{
		private int _notificationsCount;

		private int _circleCenterX;
		private int _circleCenterY;
		private int _circleRadius;

		private Paint _circlePaint;
		private Paint _textPaint;

		public BaseIndicatorView(Context context) : base(context)
		{
			Initialize(context);
		}

		public BaseIndicatorView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize(context);
		}

		public BaseIndicatorView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize(context);
		}

		private void Initialize(Context context)
		{
			LayoutParameters = new FrameLayout.LayoutParams(MultipleScreens.DpToPx(20f), MultipleScreens.DpToPx(20f))
			{
				Gravity = GravityFlags.Right | GravityFlags.Top
			};

			SetBackgroundColor(Color.Transparent);

			// Centre X, centre Y and radius are all 10dp, half of the 20dp square, so the circle
			// exactly fills the view's bounds.
			_circleCenterX = _circleCenterY = _circleRadius = MultipleScreens.DpToPx(10f);

			_circlePaint = new Paint(PaintFlags.AntiAlias);
			_circlePaint.SetStyle(Paint.Style.Fill);
			_circlePaint.Color = context.Resources.GetColor(Resource.Color.orange_FF9900);

			_textPaint = new Paint();
			_textPaint.AntiAlias = true;
			_textPaint.SetStyle(Paint.Style.Fill);
			_textPaint.Color = Color.White;
			_textPaint.TextSize = context.Resources.GetDimension(Resource.Dimension.text_extra_tiny);
			_textPaint.SetTypeface(TypeFaces.GetTypeFace(context, "Roboto-Regular.ttf"));
		}

		public void SetNotificationsCount(int count)
		{
			_notificationsCount = count;
			Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
			Invalidate();
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			canvas.DrawCircle(_circleCenterX, _circleCenterY, _circleRadius, _circlePaint);

			DrawText(canvas);
		}

		/// <summary>
		/// Reapplies the same positive-count visibility rule from the stored count without
		/// invalidating; it is virtual and may be overridden.
		/// </summary>
		public virtual void UpdateVisibility()
		{
			Visibility = _notificationsCount > 0 ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Measures the exact text bounds so the number can be centred by its real pixel size
		/// rather than by the font size.
		/// </summary>
		private void DrawText(Canvas canvas)
		{
			string counterText = _notificationsCount.ToString();

			var r = new Rect();
			_textPaint.GetTextBounds(counterText, 0, counterText.Length, r);

			// All terms are ints, so the halves use integer division. The X centre uses a 19dp
			// width and the baseline is the 10dp centre minus half the text height plus 8dp. If
			// DpToPx returned 19, 20 and 8, a string measuring 6 by 8 px would give x = 9 - 3 = 6
			// and y = 10 - 4 + 8 = 14.
			var textX = MultipleScreens.DpToPx(19f)/2 - r.Width()/2;
			var textY = MultipleScreens.DpToPx(20f)/2 - r.Height()/2 + MultipleScreens.DpToPx(8f);

			canvas.DrawText(counterText, textX, textY, _textPaint);
		}
	}
}

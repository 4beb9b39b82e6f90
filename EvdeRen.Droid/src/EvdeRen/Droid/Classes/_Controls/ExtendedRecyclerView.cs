/*
 * Turns a RecyclerView into a paged horizontal swiper. OnTouchEvent records where a drag starts,
 * and on release pages left or right when the finger moved more than 20 pixels, otherwise snapping
 * to the nearest page. A 500 ms one-shot timer, restarted by every touch event, performs the same
 * snap if events stop mid-drag. LastScrollX holds the target offset shared by the paging methods,
 * which post their work to the view and pass it to CustomSmoothScrollTo.
 */
using System;
using System.Text;
using System.Timers;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;
using IOnScrollListener = Android.Support.V7.Widget.RecyclerView.IOnScrollListener;

namespace EvdeRen.Droid.Classes._Controls
{
	public class ExtendedRecyclerView: RecyclerView
	{
		protected Timer DragInterruptedTimer = new Timer(500);

		protected int PageWidth;
		protected float DownX;
		protected bool IsMoving;
		protected int LastScrollX;

		/// <summary>
		/// This constructor skips Init, so PageWidth stays 0 and the timer gets no Elapsed handler.
		/// </summary>
		public ExtendedRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public ExtendedRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init();
		}

		public ExtendedRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init();
		}

		public ExtendedRecyclerView(Context context) : base(context)
		{
			Init();
		}

		private void Init()
		{
			PageWidth = MultipleScreens.ScreenWidth;

			// The Handler binds to the thread running Init, so the timer's pool-thread callback is
			// marshalled back there before touching view state.
			var handler = new Handler();
			DragInterruptedTimer.AutoReset = false;
			DragInterruptedTimer.Elapsed += (sender, e) =>
			                                {
			                                	handler.Post(() => {
			                                		ProcessScrollCorrection();
			                                		IsMoving = false;
			                                	});
			                                };
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			if(e.Action != MotionEventActions.Up && e.Action != MotionEventActions.Cancel)
				//Google Nexus 4.2.2 native OmTouchEvent bug causes crashes when swiping page with panel. http://code.google.com/p/android/issues/detail?id=39606
			{
				// Up and Cancel never reach the base class; for other events, an exception from it
				// is reported along with the event's coordinates instead of propagating.
				try
				{
					base.OnTouchEvent(e);
				} catch(Exception ex)
				{
					var sb = new StringBuilder("EvdeRen1160Exception\n\n");
					sb.AppendFormat("Inner exception: {0}\n\n", ex.GetType().ToString());
					sb.AppendFormat("Inner stacktrace: {0}\n\n", ex.StackTrace);
					sb.AppendFormat("MotionEvent.Action {0}\n", e.Action);
					sb.AppendFormat("MotionEvent.RawX {0}\n", e.RawX);
					sb.AppendFormat("MotionEvent.RawY {0}\n", e.RawY);
					sb.AppendFormat("MotionEvent.GetX() {0}\n", e.GetX());
					sb.AppendFormat("MotionEvent.GetY() {0}\n", e.GetY());
					sb.AppendFormat("MotionEvent.PointerCount {0}\n", e.PointerCount);
					for(int i = 0; i < e.PointerCount; i++)
					{
						sb.AppendFormat("MotionEvent.GetX({1}) {0}\n", e.GetX(i), i);
						sb.AppendFormat("MotionEvent.GetY({1}) {0}\n", e.GetY(i), i);
					}

					IoCContainer.Container.Resolve<ILogger>().Report(ex, sb.ToString());
				}
			}

			// A first Move with no prior Down also starts a drag, so DownX is set once per
			// gesture.
			if(e.Action == MotionEventActions.Down || (e.Action == MotionEventActions.Move && !IsMoving))
			{
				DownX = e.RawX;
				IsMoving = true;
			}

			// Reassigning Interval resets a running System.Timers.Timer's count, so the 500 ms
			// wait restarts from this event.
			DragInterruptedTimer.Interval = DragInterruptedTimer.Interval;
			DragInterruptedTimer.Start();

			if(e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
			{
				DragInterruptedTimer.Stop();
			}
			
			if(e.Action == MotionEventActions.Up && IsMoving)
			{
				// A positive delta means the finger moved right, which pages left; DownX 300 and
				// RawX 350 give 50 and call ScrollLeft.
				float delta = e.RawX - DownX;
				if(delta > 20f)
				{
					ScrollLeft();
					return true;
				}
				if(delta < -20f)
				{
					ScrollRight();
					return true;
				}
			}

			if(e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
			{
				ProcessScrollCorrection();
				IsMoving = false;
			}
			return true;
		}

		public virtual void ScrollLeft()
		{
			if(ChildCount == 0)
				return;

			Post(() =>
			     {
			     	LastScrollX -= PageWidth;
			     	if(LastScrollX < 0)
			     		LastScrollX = 0;
			     	CustomSmoothScrollTo(LastScrollX, 0);
			     });
		}

		public virtual void ScrollRight()
		{
			if(ChildCount == 0)
				return;

			Post(() =>
			     {
			     	LastScrollX += PageWidth;
			     	// The largest offset that still shows a full page; with range 3240 and width
			     	// 1080 it is 2160.
			     	int right = ComputeHorizontalScrollRange() - PageWidth;
			     	if(LastScrollX > right)
			     		LastScrollX = right;
			     	CustomSmoothScrollTo(LastScrollX, 0);
			     });
		}

		public virtual void ProcessScrollCorrection()
		{
			if(ChildCount == 0)
				return;

			Post(() =>
			     {
			     	// Rounds to the nearest page boundary: with width 1080, ScrollX 1700 has
			     	// remainder 620 ≥ 540 and goes to 2160, while 1400 goes back to 1080.
			     	if(ScrollX % PageWidth < PageWidth / 2)
			     		LastScrollX = ScrollX - ScrollX % PageWidth;
			     	else
			     		LastScrollX = ScrollX - ScrollX % PageWidth + PageWidth;

			     	CustomSmoothScrollTo(LastScrollX, 0);
			     });
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			// Resyncs the target with the real offset after a resize, so the next page step starts
			// from there.
			LastScrollX = ScrollX;
		}

		/// <summary>
		/// Hook receiving the target offset; the body here is empty, so paging moves the view only
		/// through an override.
		/// </summary>
		public virtual void CustomSmoothScrollTo(int scrollX, int scrollY, bool fromScroll = false, bool right = false)
		{
		}
	}
}

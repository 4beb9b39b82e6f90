/*
 * A ListView that caps its height at MaxHeight and measures in AT_MOST mode, so a short list can
 * stay smaller than the cap.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvdeRen.Droid
{
	public class ListViewWithMaxHeight: ListView
	{
		public ListViewWithMaxHeight (Context context) :
			base (context)
		{
		}

		public ListViewWithMaxHeight (Context context, IAttributeSet attrs) :
			base (context, attrs)
		{
		}

		public ListViewWithMaxHeight (Context context, IAttributeSet attrs, int defStyle) :
			base (context, attrs, defStyle)
		{
		}

		/// <summary>
		/// Given in pixels. A value of -1 turns the cap off.
		/// </summary>
		public int MaxHeight {
			get;
			set;
		}

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			try 
			{ 
				// Example: the parent offers 900 px and MaxHeight is 600, so the spec becomes
				// AT_MOST 600 and the layout height is set to 600.
				int measureSpec = MeasureSpec.GetSize (heightMeasureSpec);
				if(MaxHeight != -1 && measureSpec > MaxHeight) {
					measureSpec = MaxHeight;
				}
				heightMeasureSpec = MeasureSpec.MakeMeasureSpec (measureSpec, MeasureSpecMode.AtMost);
				this.LayoutParameters.Height = measureSpec;
			} catch (Exception ex) {
				Console.WriteLine(string.Format("******* ListViewWithMaxHeight exception: {0}", ex));
			}
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);

		}
	}
}

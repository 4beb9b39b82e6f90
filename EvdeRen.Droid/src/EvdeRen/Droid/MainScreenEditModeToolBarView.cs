/*
 * Edit-mode toolbar for the main screen. It inflates its own layout into itself, sets the
 * localized title, and raises DoneBtnClick when the done button is tapped.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using EvdeRen.Data;

namespace EvdeRen.Droid
{
	public class MainScreenEditModeToolBarView : RelativeLayout
	{
		/// <summary>
		/// Starts with an empty handler, so raising the event is safe when no one has subscribed.
		/// </summary>
		public event Action DoneBtnClick = () => { };

		public MainScreenEditModeToolBarView(Context context) : base(context)
		{ Initialize(context); }
		
		public MainScreenEditModeToolBarView(Context context, IAttributeSet attrs) : base(context, attrs)
		{ Initialize(context); }
		
		public MainScreenEditModeToolBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{ Initialize(context); }

		/// <summary>
		/// All three constructors call this, so the subviews are set up whether the view is built
		/// in code or from XML.
		/// </summary>
		private void Initialize(Context context)
		{
			var inflater = (Android.Views.LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
			inflater.Inflate(Resource.Layout.toolbar_main_screen_edit_mode_tool_bar_view, this);
			// subviews need to be set manually in code
			FindViewById<TextView>(Resource.Id.title).Text = Text.Current.AndroidEditModeTitle;
			ImageButton tbtn = FindViewById<ImageButton>(Resource.Id.done_btn); // "done_btn"
			tbtn.Click += (sender, e) => {
				DoneBtnClick();
			};
		}
	}
}

/*
 * A RelativeLayout that acts as one checkable item. Setting Checked passes the state on to every
 * checkable view found inside it and adds the checked state to its own drawable state for
 * selectors. The list of checkable descendants is built lazily on the first Checked set and reused
 * after that. Pressed state goes only to those collected views that duplicate their parent's
 * state.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Lang;
using Exception = Java.Lang.Exception;
using Android.Views;
using System.Collections.Generic;

namespace EvdeRen.Droid
{
	public class CheckableRelativeLayout : Android.Widget.RelativeLayout, ICheckable
	{
		bool _checked;

		/// <summary>
		/// This is merged into the drawable state while checked, so state_checked selectors match
		/// this layout.
		/// </summary>
		static int[] CHECKED_STATE_SET = {Android.Resource.Attribute.StateChecked};

		List <ICheckable> _checkableList = new List<ICheckable> ();

		public CheckableRelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Initialize ();
		}

		public CheckableRelativeLayout (Context context) : base (context)
		{
			Initialize ();
		}

		public CheckableRelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public CheckableRelativeLayout (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		private void Initialize ()
		{
		}

		protected override void DispatchSetPressed (bool pressed) 
		{
			// Until Checked has been set once, the list is empty and pressed state goes nowhere.
			for (int i = 0; i < _checkableList.Count; ++i) 
			{
				var child = _checkableList [i];
				var childView = child as View;
				if (childView.DuplicateParentStateEnabled) {
					childView.Pressed = pressed;
				}
			}
		}

		void FindCheckableChilds(View v)
		{
			// The walk descends only through non-checkable groups. A checkable view, even a group,
			// is collected itself and its children are not searched.
			if (v is ViewGroup && !(v is ICheckable)) {
				var parent = v as ViewGroup;
				int children = parent.ChildCount;
				if (children == 0) {
					return;
				}

				for (int i = 0; i < children; ++i) {
					FindCheckableChilds (parent.GetChildAt (i));
				}
			} else {
				if (v is ICheckable) {
					_checkableList.Add (v as ICheckable);
				}
			}
		}

		void FindCheckableViews()
		{
			for (int i = 0; i < this.ChildCount; ++i) 
			{
				var child = this.GetChildAt (i);
				FindCheckableChilds (child);
			}
		}

		#region ICheckable implementation

		public bool Checked {
			get{
				return _checked;
			}
			set {
				_checked = value;

				// The tree is searched only while the cache is empty. Children added after the
				// first search are not picked up, and a layout with no checkable children is
				// searched again on every set.
				if (_checkableList.Count == 0) {
					FindCheckableViews ();
				}

				Console.WriteLine (string.Format (" ********* CheckableRelativeLayout :: FindCheckableViews List Count={0}", _checkableList.Count));
				foreach (var checkable in _checkableList) {
					checkable.Checked = value;
				}

				// This forces OnCreateDrawableState to run again, so the checked state is added or
				// dropped.
				RefreshDrawableState();
			}
		}

		public void Toggle ()
		{
			Checked = !_checked;
		}

		#endregion

		protected override int[] OnCreateDrawableState (int extraSpace)
		{
			// One extra slot is reserved for the checked state merged below.
			int[] drawableState = base.OnCreateDrawableState(extraSpace + 1);
			if (_checked) {
				MergeDrawableStates(drawableState, CHECKED_STATE_SET);
			}
			return drawableState;
		}
	}
}

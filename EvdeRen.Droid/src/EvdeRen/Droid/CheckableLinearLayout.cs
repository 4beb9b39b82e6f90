/*
 * Provides a LinearLayout that can itself be checked. When inflation finishes it collects its
 * direct ICheckable children, copies its checked state to them, and adds state_checked to its
 * drawable state so selectors can style the row. It also passes the pressed state only to those
 * checkable children that duplicate their parent's state.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Android.Util;
using System.Collections.Generic;

namespace EvdeRen.Droid
{
    public class CheckableLinearLayout : LinearLayout, ICheckable
    {
        public CheckableLinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public CheckableLinearLayout(Context context) : base(context)
        {
            Initialize();
        }

        public CheckableLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CheckableLinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private List<ICheckable> _checkableList;
        private bool _checked;

        private void Initialize()
        {
            _checkableList = new List<ICheckable>();
        }

        /// <summary>
        /// The override does not call the base method, so only the collected checkable children
        /// receive the pressed state, and only if DuplicateParentStateEnabled is set on them.
        /// </summary>
        protected override void DispatchSetPressed(bool pressed)
        {
            for (int i = 0; i < _checkableList.Count; i++)
            {
                var view = _checkableList[i] as View;

                if (view.DuplicateParentStateEnabled)
                {
                    view.Pressed = pressed;
                }
            }
        }

        /// <summary>
        /// Collects only direct children that exist at the end of inflation. Nested checkables and
        /// children added later are not tracked.
        /// </summary>
        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            for (int i = 0; i < this.ChildCount; i++)
            {
                View child = this.GetChildAt(i);
                if (child is ICheckable)
                    _checkableList.Add((ICheckable)child);
            }
        }

        /// <summary>
        /// Setting the same value is a no-op. A real change updates every tracked child and then
        /// refreshes the drawable state, so OnCreateDrawableState runs again.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (value != _checked)
                {
                    _checked = value;
                    foreach (var checkable in _checkableList)
                    {
                        checkable.Checked = _checked;
                    }
                    this.RefreshDrawableState();
                }
            }
        }

        public void Toggle()
        {
            Checked = !_checked;
        }

        static int[] CHECKED_STATE_SET = { Android.Resource.Attribute.StateChecked };

        /// <summary>
        /// Asks the base method for one spare slot, so merging state_checked cannot overflow the
        /// array when the layout is checked.
        /// </summary>
        protected override int[] OnCreateDrawableState(int extraSpace)
        {
            int[] drawableState = base.OnCreateDrawableState(extraSpace + 1);
            if (_checked)
            {
                View.MergeDrawableStates(drawableState, CHECKED_STATE_SET);
            }

            return drawableState;
        }
    }
}

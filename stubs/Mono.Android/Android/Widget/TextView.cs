// Stand-in of Android (Mono.Android): a view showing a text; measures it with a fixed advance per character.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Headless;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private Java.Lang.ICharSequence text;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is LayoutAttributes a)
            {
                text = a.Text("text") is string t ? new Java.Lang.String(t) : null;
                Hint = a.Text("hint");
                TextSize = a.Dimension("textSize", (int)TextSize);
                Gravity = a.Gravity("gravity", GravityFlags.NoGravity);
                TextIsSelectable = a.Get("textIsSelectable") == "true";
            }
        }

        public TextView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        // The headless phone's keyboard has no action key, so this never fires.
        public event EventHandler<EditorActionEventArgs> EditorAction
        {
            add
            {
            }
            remove
            {
            }
        }

        public string Text
        {
            get => text?.ToString() ?? string.Empty;
            set => SetText(value == null ? null : new Java.Lang.String(value), BufferType.Normal);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => text;
            set => SetText(value, BufferType.Normal);
        }

        public string Hint { get; set; }

        public float TextSize { get; private set; } = 42;

        public GravityFlags Gravity { get; set; }

        public InputTypes InputType { get; set; }

        public Typeface Typeface { get; set; }

        public int CompoundDrawablePadding { get; set; }

        public bool ShowSoftInputOnFocus { get; set; } = true;

        public ActionMode.ICallback CustomSelectionActionModeCallback { get; set; }

        public int SelectionStart { get; private set; }

        public int SelectionEnd { get; private set; }

        internal bool TextIsSelectable { get; private set; }

        public void SetText(Java.Lang.ICharSequence value, BufferType type)
        {
            var before = Text;
            text = value;
            SelectionStart = SelectionEnd = Math.Min(SelectionEnd, Text.Length);
            RequestLayout();
            TextChanged?.Invoke(this, new TextChangedEventArgs(Text, 0, before.Length, Text.Length));
        }

        public void SetText(string value, BufferType type)
        {
            Text = value;
        }

        internal void Select(int start, int end)
        {
            SelectionStart = start;
            SelectionEnd = end;
        }

        public void SetTextColor(Color color)
        {
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // Every unit other than pixels is multiplied by 3, as dp at density 3. Android instead
            // converts points, inches and millimetres by the screen's dpi and applies the font
            // scale to sp.
            TextSize = unit == ComplexUnitType.Px ? size : size * 3;
            RequestLayout();
        }

        /// <summary>
        /// The style is ignored, while Android derives a bold or italic typeface from it.
        /// </summary>
        public void SetTypeface(Typeface typeface, TypefaceStyle style)
        {
            Typeface = typeface;
        }

        public void SetTextAppearance(Context context, int resId)
        {
        }

        /// <summary>
        /// Ignored: the text stays as set and is measured that way, where Android shows it in
        /// capitals.
        /// </summary>
        public void SetAllCaps(bool allCaps)
        {
        }

        /// <summary>
        /// Ignored, so measuring never caps the rows, unlike Android.
        /// </summary>
        public void SetMaxLines(int maxLines)
        {
        }

        public void SetCursorVisible(bool visible)
        {
        }

        public void SetRawInputType(InputTypes type)
        {
            InputType = type;
        }

        public void SetTextIsSelectable(bool selectable)
        {
            TextIsSelectable = selectable;
        }

        /// <summary>
        /// Ignored, so drawables add nothing to the measured size, where Android adds them and
        /// CompoundDrawablePadding.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var shown = Text.Length > 0 ? Text : Hint ?? string.Empty;
            var lines = shown.Split('\n');
            var textWidth = (int)(lines.Max(l => l.Length) * TextSize * 0.55f) + PaddingLeft + PaddingRight;
            var width = ResolveSize(Math.Max(textWidth, SuggestedMinimumWidth), widthMeasureSpec);
            var available = Math.Max(1, width - PaddingLeft - PaddingRight);
            var rows = lines.Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length * TextSize * 0.55f / available)));
            var height = (int)(rows * TextSize * 1.2f) + PaddingTop + PaddingBottom;
            SetMeasuredDimension(width, ResolveSize(Math.Max(height, SuggestedMinimumHeight), heightMeasureSpec));
        }

        public sealed class BufferType : Java.Lang.Object
        {
            public static readonly BufferType Normal = new BufferType();

            public static readonly BufferType Spannable = new BufferType();
        }

        public class EditorActionEventArgs : EventArgs
        {
        }
    }
}

// Stand-in of Android (Mono.Android): a placeholder that inflates its layout in its own place when asked.
using Android.Content;
using Android.Headless;
using Android.Util;

namespace Android.Views
{
    public sealed class ViewStub : View
    {
        private readonly int inflatedId;

        public ViewStub(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = (LayoutAttributes)attrs;
            LayoutResource = a.Reference("layout");
            inflatedId = a.Id("inflatedId");
            base.Visibility = ViewStates.Gone;
        }

        public int LayoutResource { get; set; }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                // Gone, or any value set while the stub has no ViewGroup parent, is dropped here;
                // Android stores the value, and for Visible or Invisible without a parent it
                // throws.
                if (value != ViewStates.Gone && Parent is ViewGroup)
                {
                    Inflate().Visibility = value;
                }
            }
        }

        public View Inflate()
        {
            var parent = (ViewGroup)Parent;
            var index = parent.IndexOfChild(this);
            var view = LayoutInflater.From(Context).Inflate(LayoutResource, parent, false);
            if (inflatedId != -1)
            {
                view.Id = inflatedId;
            }
            parent.RemoveViewAt(index);
            parent.AddView(view, index, LayoutParameters);
            return view;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(0, 0);
        }
    }
}

/*
 * Panel placed below the main toolbar that hosts a full-size SMS items container. It raises
 * ClosePanel when the container reports a closed SMS icon and no messages remain. The container
 * gets first claim on every touch.
 */
namespace EvdeRen.Droid
{
    using System;
    using Android.Content;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;

    public class SmsDistributionPanelView : PanelView
    {
        private SmsItemsContainer _container;

        /// <summary>
        /// The JNI constructor skips Initialize, so no container is created on that path.
        /// </summary>
        public SmsDistributionPanelView(IntPtr dnu, JniHandleOwnership jho) : base(dnu, jho)
        {
        }

        public SmsDistributionPanelView(Context context) : base(context)
        {
            Initialize();
        }

        public event Action ClosePanel = () => { };

        private void Initialize()
        {
            Id = Ids.SmsDistributionPanel;

            // The height reuses the income panel height.
            Height = MultipleScreens.IncomePanelHeight;

            // A value of -1 is MATCH_PARENT, so the container fills the panel in both dimensions.
            _container = new SmsItemsContainer(Context) { LayoutParameters = new RelativeLayout.LayoutParams(-1, -1) };
            _container.SmsIconClosed += () =>
                {
                    // Closes only once the last message is gone.
                    if (_container.Count == 0)
                    {
                        ClosePanel();
                    }
                };

            AddView(_container);
        }

        protected override RelativeLayout.LayoutParams GenerateLayoutParams()
        {
            var result = base.GenerateLayoutParams();
            // Positions the panel under the main toolbar.
            result.AddRule(LayoutRules.Below, Resource.Id.MainToolbar);

            return result;
        }

        public virtual void Update()
        {
            _container.Update();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            System.Console.WriteLine("********** SmsDistributionPanelView :: OnTouchEvent ");
            if (_container.OnTouchEvent(e))
            {
                return true;
            }

            return base.OnTouchEvent(e);
        }
    }
}

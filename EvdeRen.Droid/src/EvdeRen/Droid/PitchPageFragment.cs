/*
 * Shows one pitch page. NewIntance copies a PitchPage's text and image id into the fragment's
 * argument bundle, and OnCreateView reads them back to fill the inflated layout. Because Arguments
 * survive when Android recreates the fragment through the parameterless constructor, only the
 * promo manager has to be resolved again. The view also shows a badge whose caption, visibility
 * and size depend on the promo manager and the language. Touches on the page are forwarded to the
 * hosting activity.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using EvdeRen.Droid.Premium;
using EvdeRen.Droid.Promo;
using EvdeRen.Logic;
using EvdeRen.Logic.ABTesting;
namespace EvdeRen.Droid
{
    public class PitchPageFragment : Fragment
    {
        /// <summary>
        /// Set by NewIntance but null after the system recreates the fragment. OnCreateView
        /// resolves it before any badge method reads it.
        /// </summary>
        private IPromoManager promoManager;

        public PitchPageFragment()
        {
            
        }

        public int PageIndex { get; set; }

        public static PitchPageFragment NewIntance(PitchPage page)
        {
            var f = new PitchPageFragment { Arguments = new Bundle() };

            f.Arguments.PutString("pitch_page_text", page.Text);
            f.Arguments.PutInt("pitch_page_drawable_id", page.ImageDrawableId);
            f.promoManager = EvdeRen.Logic.IoCContainer.Container.Resolve<IPromoManager>();
            return f;
        }

        string PitchText { get { return Arguments.GetString("pitch_page_text"); } }
        /// <summary>
        /// Returns 0 when the key is absent, which is the same value an unmatched PitchPage
        /// carries.
        /// </summary>
        int DrawableId { get { return Arguments.GetInt("pitch_page_drawable_id", 0); } }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (promoManager == null)
                promoManager = EvdeRen.Logic.IoCContainer.Container.Resolve<IPromoManager>();
            var v = inflater.Inflate(Resource.Layout.view_page_pitch, container, false);

            var layout = v.FindViewById<LinearLayout>(Resource.Id.pitch_layout);
            layout.Touch += (sender, e) =>
            {
                var listener = Activity as IPitchPageTouchListener;
                listener.OnTouch();
            };

            var pitchText = v.FindViewById<TextView>(Resource.Id.txt_pitch_text);
            var imgPitch = v.FindViewById<ImageView>(Resource.Id.img_pitch);
            var promoHappiness = v.FindViewById<TextView>(Resource.Id.txt_pitch_badge);
            promoHappiness.Text = promoManager.AnnouncementEnabled
                ? Data.Text.Current.PremiumAnnouncementBadgeTitle
                : Data.Text.Current.HappyHoursBadgeTitle;
            // The badge is visible while a regular sale or an announcement is active, and Gone
            // otherwise. Its text and size are still set either way.
            promoHappiness.Visibility = promoManager.IsRegularSaleEnabled(Context) || promoManager.AnnouncementEnabled ? ViewStates.Visible : ViewStates.Gone;
            promoHappiness.SetTextSize(Android.Util.ComplexUnitType.Dip, GetBadgeTextSize());
            pitchText.Text = PitchText;
            imgPitch.SetImageResource(DrawableId);

            // GetDimension returns a value already converted to pixels, so it is applied with the
            // Px unit rather than Dip.
            float textSize = IoCContainer.Container.Resolve<IAbTestingService>().ShowNewPremiumScreen()
                ? Resources.GetDimension(Resource.Dimension.pitch_text_size_big)
                : Resources.GetDimension(Resource.Dimension.pitch_text_size);
            pitchText.SetTextSize(Android.Util.ComplexUnitType.Px, textSize);

            return v;
        }

        /// <summary>
        /// Sizes are in dip: 10 for German with an announcement, 12 for French, Italian or
        /// Portuguese with an announcement, and 14 otherwise.
        /// </summary>
        private float GetBadgeTextSize()
        {
            if (BadgeWithLongText())
                return Data.Text.Language == "de" ? 10 : 12;
            return 14;
        }

        private bool BadgeWithLongText()
        {
            return promoManager.AnnouncementEnabled && (Data.Text.Language == "de"
                                                        || Data.Text.Language == "fr" || Data.Text.Language == "it" ||
                                                        Data.Text.Language == "pt");
        }

        /// <summary>
        /// Only logs the request and result codes after the base handling. It changes no view
        /// state.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            System.Console.WriteLine(
                $" ******* PitchPageFragment :: OnActivityResult, requestCode = {requestCode}, resultCode = {resultCode}");
        }
    }
}

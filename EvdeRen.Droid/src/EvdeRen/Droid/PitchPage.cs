/*
 * Describes one page of the premium pitch carousel as a caption and an image resource id, both
 * chosen by page position. The constructor picks between two sets. The default set has five pages,
 * and its images differ between Russian and all other languages. The newPitch set has seven pages,
 * and its images are the same in every language. Captions are read from Data.Text.Current when the
 * page is constructed.
 */
using Android.Support.V4.App;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using EvdeRen.Logic;
using EvdeRen.Droid.Promo;
namespace EvdeRen.Droid
{
    public class PitchPage
    {

        /// <summary>
        /// Leaves Text null and ImageDrawableId 0, since only the positional constructor assigns
        /// them.
        /// </summary>
        public PitchPage()
        {
            
        }

        public PitchPage(int position, bool newPitch = false)
        {
            // Only the exact code "ru" selects the Russian images. Any other language falls
            // through to the English images of the default set.
            var russianLanguage = Data.Text.Language == "ru";
            if (!newPitch)
            {
                // Positions outside 0..4 match no case, so Text stays null and ImageDrawableId
                // stays 0.
                switch (position)
                {
                    case 0:
                        Text = Data.Text.Current.PremiumUnlimTransactions;
                        ImageDrawableId = russianLanguage ? Resource.Drawable.premium_pitch_1_ru : Resource.Drawable.premium_pitch_1_en;
                        break;
                    case 1:
                        Text = Data.Text.Current.PremiumBudgetPeriod;
                        ImageDrawableId = russianLanguage ? Resource.Drawable.premium_pitch_2_ru : Resource.Drawable.premium_pitch_2_en;
                        break;
                    case 2:
                        Text = Data.Text.Current.PremiumSubcategoriesPromo;
                        ImageDrawableId = russianLanguage ? Resource.Drawable.premium_pitch_3_ru : Resource.Drawable.premium_pitch_3_en;
                        break;
                    case 3:
                        Text = Data.Text.Current.PremiumExtendedStatistic;
                        ImageDrawableId = russianLanguage ? Resource.Drawable.premium_pitch_4_ru : Resource.Drawable.premium_pitch_4_en;
                        break;
                    case 4:
                        Text = Data.Text.Current.PremiumWebVersionPromo;
                        ImageDrawableId = russianLanguage ? Resource.Drawable.premium_pitch_5_ru : Resource.Drawable.premium_pitch_5_en;
                        break;
                }
            }
            else
            {
                // This set covers positions 0..6. For example, position 6 yields the sale caption
                // and image, while 7 or a negative value leaves both properties at their defaults.
                switch (position)
                {
                    case 0:
                        Text = Data.Text.Current.PremiumUnlimCategories2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_1;
                        break;
                    case 1:
                        Text = Data.Text.Current.PremiumBudgetPeriod2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_2;
                        break;
                    case 2:
                        Text = Data.Text.Current.PremiumStatistics2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_3;
                        break;
                    case 3:
                        Text = Data.Text.Current.PremiumAnyDeviceses2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_4;
                        break;
                    case 4:
                        Text = Data.Text.Current.PremiumTags2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_5;
                        break;
                    case 5:
                        Text = Data.Text.Current.PremiumDebts2;
                        ImageDrawableId = Resource.Drawable.premium_pitch_pointer_6;
                        break;
                    case 6:
                        Text = Data.Text.Current.PremiumHalloweenSaleText;
                        ImageDrawableId = Resource.Drawable.halloween_sale_pointer_7;
                        break;
                }
            }
        }

        public string Text { get; set; }
        /// <summary>
        /// A value of 0 means no case matched. PitchPageFragment passes it to the image view
        /// unchanged.
        /// </summary>
        public int ImageDrawableId { get; set; }
    }
}

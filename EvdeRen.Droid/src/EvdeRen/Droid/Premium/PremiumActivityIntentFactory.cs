/*
 * Builds the intent that opens the premium screen, picking the new or the old pitch activity from
 * the A/B flag and passing along the screen the user came from.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using EvdeRen.Logic;
using EvdeRen.Premium;
using Exception = System.Exception;
using EvdeRen.Logic.ABTesting;

namespace EvdeRen.Droid.Premium
{
    public class PremiumActivityIntentFactory : IPremiumActivityIntentFactory
    {
        private readonly IAbTestingService abService;

        public PremiumActivityIntentFactory(IAbTestingService abService)
        {
            this.abService = abService;
        }

        public Intent Create(Context context, PremiumFromScreenEnum fromScreen)
        {
            Type activityType = abService.ShowNewPremiumScreen() 
                ? typeof(PremiumPitchActivityNew) : typeof(PremiumPitchActivity);

            var intent = new Intent(context, activityType);
            // The enum is stored as an int under "from_screen"; PremiumPitchActivityNew reads it
            // back with GetIntExtra, which defaults to 0.
            intent.PutExtra("from_screen", (int)fromScreen);
            return intent;
        }
    }
}

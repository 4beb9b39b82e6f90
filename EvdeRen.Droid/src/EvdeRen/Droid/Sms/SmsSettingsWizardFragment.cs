/*
 * Base for the wizard step fragments. In OnCreate it takes the hosting activity as the
 * ISmsWizardStateListener. If the activity does not implement it, the field stays null and the
 * problem is reported through the logger, which is why subclasses check for null before calling
 * it.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Support.V4.App;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using Java.Lang;
using Exception = System.Exception;

namespace EvdeRen.Droid.Sms
{
    public class SmsSettingsWizardFragment : Fragment
    {
        protected ISmsWizardStateListener StateListener;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StateListener = Activity as ISmsWizardStateListener;

            if (StateListener == null)
            {
                IoCContainer.Container.Resolve<ILogger>().Report(new NullReferenceException(), "SmsSettingsWizardFragment StateListener null reference");
            }
        }
    }
}

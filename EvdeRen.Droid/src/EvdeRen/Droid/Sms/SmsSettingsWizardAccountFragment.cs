/*
 * Shows the account picker step of the SMS wizard. NewInstance places the preselected category id
 * in the fragment arguments. OnCreate takes the id from saved state when it exists and from the
 * arguments otherwise, and OnSaveInstanceState writes it back. The category panel is set to that
 * id, and a tap on a category is passed to the hosting activity through StateListener.
 */
using Android.OS;
using Android.Views;
using Evderen.Services.CommonLogic.Enums;

namespace EvdeRen.Droid.Sms
{
    public class SmsSettingsWizardAccountFragment : SmsSettingsWizardFragment
    {
        private const int LinesCount = 5;
        private string _categoryUid;

        /// <summary>
        /// The default empty id is what the wizard pager uses, so nothing is preselected there.
        /// </summary>
        public static SmsSettingsWizardAccountFragment NewInstance(string categoryUid = "")
        {
            var arguments = new Bundle();
            arguments.PutString("sms_settings_wizard_category_uid", categoryUid);
            var fragment = new SmsSettingsWizardAccountFragment { Arguments = arguments };
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Saved state takes priority so that a selection made before a configuration change
            // survives it.
            if (savedInstanceState != null)
            {
                _categoryUid = savedInstanceState.GetString("sms_settings_wizard_category_uid");
            }
            else
            {
                _categoryUid = Arguments.GetString("sms_settings_wizard_category_uid");
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("sms_settings_wizard_category_uid", _categoryUid);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.SmsSettingsWizardAccountFragment, container, false);
            var categoryPanelView = rootView.FindViewById<SelectCategoryPanelView>(Resource.Id.categoryPanel);
            // Standard categories only are offered, with the current id marked.
            categoryPanelView.SetCategory(CategoryType.Standard, _categoryUid);
            categoryPanelView.Update(LinesCount);

            // Stores the choice before notifying, so OnSaveInstanceState keeps it even if no
            // listener is attached.
            categoryPanelView.CategorySelected += categoryUid =>
            {
                _categoryUid = categoryUid;
                if (StateListener != null)
                {
                    StateListener.OnCategoryUidChanged(categoryUid);
                }
            };

            return rootView;
        }
    }
}

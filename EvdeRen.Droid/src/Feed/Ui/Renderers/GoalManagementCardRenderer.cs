/*
 * Renders the goal management card and drives the close and return flows for a goal. Render sets
 * fonts, texts and which close button is shown. The plain close button carries the accumulated
 * percentage; the green finish button replaces it once the full amount is reached. Closing goes
 * straight to the account picker when the goal is fully accumulated and otherwise asks for
 * confirmation first. Returning asks for confirmation, cancels the goal through the goal service
 * and then notifies the host. The host context must implement IGoalManagementActivity, since both
 * flows call back into it.
 */
using System;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Com.Lilarcor.Cheeseknife;
using Feed.Model;
using Feed.Renderer;
using Feed.Ui.Interfaces;
using Logic.Categories;
using Logic.Feed.Cards;
using Ui.Renderes.Exceptions;

namespace Feed.Ui.Renderers
{
    public class GoalManagementCardRenderer:Renderer<ICard>
    {
        /// <summary>
        /// The JNI constructor chains to the parameterless one, so the services are resolved
        /// however the renderer is created.
        /// </summary>
        public GoalManagementCardRenderer(IntPtr ptr, Android.Runtime.JniHandleOwnership jni) : this()
        {
        }

        public GoalManagementCardRenderer()
        {
            ResolveDependecies();
        }

        private void ResolveDependecies()
        {
            analyticsService = IoCContainer.Container.Resolve<IAnalyticsService>();
            goalService = IoCContainer.Container.Resolve<IGoalService>();
        }

        protected override Android.Views.View Inflate(LayoutInflater layoutInflater, ViewGroup parent)
        {
            var rootView = layoutInflater.Inflate(Resource.Layout.goal_management_card, parent, false);
            Cheeseknife.Inject (this, rootView);
            return rootView;
        }

        protected override void HookListeners(View rootView)
        {
            // Each handler is attached only if its button has no click listener yet, so hooking
            // the same inflated view again does not stack duplicate handlers.
            if (!closeBtn.HasOnClickListeners)
                closeBtn.Click += OnCloseBtnClicked;

            if (!closeBtnGreen.HasOnClickListeners)
                closeBtnGreen.Click += OnCloseBtnClicked;

            if (!returnBtn.HasOnClickListeners)
                returnBtn.Click += OnReturnBtnClicked;
        }

        protected override void SetUpView(View rootView)
        {

        }

        public override void Render()
        {
            SetupTypeface();
            SetupText();
            SetupVisibility();
        }

        private void SetupTypeface()
        {
            closeBtnGreen.Typeface = returnBtn.Typeface = closeBtn.Typeface = TypeFaces.GetTypeFace(GetContext(), "Roboto-Medium.ttf");
        }

        private void SetupText()
        {
            var model = GetCard();

            returnBtn.Text = Text.Current.ReturnAccumulation;

            // The label is the Accumulated text, a space, and then the model's percent string
            // exactly as supplied.
            closeBtn.Text = string.Format("{0} {1}", Text.Current.Accumulated, model.AmountPercent);
            closeBtnGreen.Text = Text.Current.Finish;
        }

        private void SetupVisibility()
        {
            var model = GetCard();
            // Exactly one close button is visible: the green one when the goal is fully
            // accumulated, the plain one otherwise. Both buttons share OnCloseBtnClicked.
            closeBtn.Visibility = model.IsFullAmountAccumulated ? ViewStates.Gone : ViewStates.Visible;
            closeBtnGreen.Visibility = model.IsFullAmountAccumulated ? ViewStates.Visible : ViewStates.Gone;
        }

        private void OnCloseBtnClicked(object sender, EventArgs e)
        {
            analyticsService.LogEvent(AnalyticEventEnum.CloseButtonTap, null);
            var model = GetCard();

            if (model.IsFullAmountAccumulated)
                ShowAccountPicker();
            else
            {
                analyticsService.LogEvent(AnalyticEventEnum.CloseGoalAlertShow, null);
                // The message is filled in with the amount and limit strings, and every ".." in
                // the result is then collapsed to ".". The alert's answer goes to
                // OnSureWantToCloseDialogClosed.
                DialogHelper.ShowAlert(GetContext() as Android.Support.V7.App.AppCompatActivity, 
                    String.Format(Text.Current.SureWantToCloseGoal, model.Amount, model.LimitAmount).Replace("..","."), 
                    Text.Current.AlertTitle, Text.Current.Yes, Text.Current.CancelButton, string.Empty, OnSureWantToCloseDialogClosed, String.Empty);
            }
        }

        private void OnSureWantToCloseDialogClosed(ActionButtonEnum action)
        {
            // Only the right-hand action leads on to the account picker; any other action leaves
            // the goal untouched.
            if (action == ActionButtonEnum.Right)
                ShowAccountPicker();
        }

        private void OnReturnBtnClicked(object sender, EventArgs e)
        {
            analyticsService.LogEvent(AnalyticEventEnum.ReturnAccumulationAlertShow, null);
            // The alert names the goal by looking up its category with the goal's uid through the
            // category service. Its answer goes to ReturnAccumulation.
            DialogHelper.ShowAlert(GetContext() as Android.Support.V7.App.AppCompatActivity, 
                string.Format(Text.Current.SureWantToReturnAccumulated, IoCContainer.Container.Resolve<EvdeRen.Logic.Categories.ICategoryService>().Get(GetCard().GoalUid).Name), string.Empty, 
                Text.Current.Yes, Text.Current.AlertCancel, string.Empty, ReturnAccumulation);
        }

        private void ReturnAccumulation(ActionButtonEnum action)
        {
            if (action == ActionButtonEnum.Right)
            {
                // The goal is cancelled in the service before the host is notified through
                // OnGoalCancel.
                goalService.CancelGoal(GetCard().GoalUid);
                var goalManagementActivity = GetContext() as IGoalManagementActivity;
                goalManagementActivity.OnGoalCancel();
            }
        }

        private void ShowAccountPicker()
        {
            var model = GetCard();
            // The host receives the goal uid together with its amount and limit strings to build
            // the picker.
            var goalManagementActivity = GetContext() as IGoalManagementActivity;
            goalManagementActivity.ShowAccountPicker(model.GoalUid, model.Amount, model.LimitAmount);
        }

        private GoalManagementCardModel GetCard()
        {
            // Content of any other type raises RendererContentTypeMismatchException naming the
            // actual type, instead of failing later on a null model.
            var card = GetContent() as GoalManagementCardModel;
            
            if (card == null)
                throw new RendererContentTypeMismatchException(string.Format("GoalManagementCardModel render can't render instances of {0}", GetContent().GetType()));

            return card;
        }

        #pragma warning disable 649
        [InjectView(Resource.Id.button_close)] 
        private Button returnBtn;
        [InjectView(Resource.Id.target_card_close_button)] 
        private Button closeBtn;
        [InjectView(Resource.Id.goal_management_close_btn_green)] 
        Button closeBtnGreen;
        #pragma warning restore 649

        private IAnalyticsService analyticsService;
        private IGoalService goalService;
    }
}

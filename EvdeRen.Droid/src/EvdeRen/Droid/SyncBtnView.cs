/*
 * Shows sync status in the main screen header and starts sync when it is tapped. A tap leads to
 * the premium screen, to signup, or to an actual sync, depending on the license and on whether a
 * sync email is stored. ChangeSyncState reads the sync service and either spins the icon or stops
 * it. Stopping shows success or failure for two seconds and then returns to the last-sync display.
 * Every UI change goes through the hosting MainScreenActivity's RunOnUiThread, so the view must be
 * placed in that activity.
 */
using System;
using System.Timers;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Proto;
using EvdeRen.Droid.Premium;
using EvdeRen.Premium;
using EvdeRen.Data;
using EvdeRen.Logic;
using EvdeRen.Logic.License;
using Java.Lang;
using Exception = System.Exception;

namespace EvdeRen.Droid
{
	public class SyncBtnView : LinearLayout
	{
		private ImageView _syncImage;
		private TextView _syncText; 
		private ObjectAnimator _rotationAnimator;
		/// <summary>
		/// Set by an `as` cast in Initialize, so it is null when the context is any other activity,
		/// and the RunOnUiThread calls would then throw.
		/// </summary>
		private MainScreenActivity _activity;

		private ISettingsService _settingsService;

		private ISynchronizationService _syncService;
		private FrameLayout _syncIndicator;

		public SyncBtnView (Context context) : base (context)
		{
			Initialize ();
		}

		public SyncBtnView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public SyncBtnView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		private void Initialize ()
		{
			_settingsService = IoCContainer.Container.Resolve<ISettingsService> ();
			_syncService = IoCContainer.Container.Resolve<ISynchronizationService> ();
			_activity = Context as MainScreenActivity;

			LayoutInflater inflater = (LayoutInflater)Context.GetSystemService (Context.LayoutInflaterService);
			inflater.Inflate (Resource.Layout.HeaderSyncImage, this);

			_syncImage = FindViewById<ImageView> (Resource.Id.imageViewSync);
			_syncText = FindViewById<TextView> (Resource.Id.text_sync);
			_syncIndicator = FindViewById<FrameLayout>(Resource.Id.sync_indicator);
			_syncIndicator.Visibility = ViewStates.Gone;

			// Both branches set the Inactive text, so a license changes only the icon at this
			// stage.
			if (IoCContainer.Container.Resolve<ILicenseManager> ().HasLicense) {
				_syncImage.SetImageResource (Resource.Drawable.sync_button);
				_syncText.Text = Text.Current.Inactive;
			} else {           
				_syncImage.SetImageResource (Resource.Drawable.sync_button_gray);
				_syncText.Text = Text.Current.Inactive;
			}

			var container = FindViewById<LinearLayout> (Resource.Id.sync_layout);
			// The click is attached to the inner sync_layout container, not to this view.
			container.Click += SyncBtnClicked;
		}

		public void DisplayLastSyncTime()
		{
			_activity.RunOnUiThread(() =>
			{
				// There are three states. With no sync timestamp or no session key, the text is
				// Never for licensed users and Inactive otherwise. With everything synchronized,
				// the last sync time is shown. Otherwise the pending indicator is shown with
				// SyncRequired.
				if (_settingsService.LocalSyncTimestamp == 0 || string.IsNullOrEmpty(_settingsService.SessionKeyForSync))
				{
					_syncImage.SetImageResource(Resource.Drawable.sync_button);
						_syncText.Text = IoCContainer.Container.Resolve<ILicenseManager>().HasLicense ? Text.Current.Never : Text.Current.Inactive;
					_syncText.SetTextColor(Resources.GetColor(Resource.Color.gray));
					
				}
				else if (_settingsService.AllChangesSynchronized)
				{
					_syncIndicator.Visibility = ViewStates.Gone;
					_syncImage.SetImageResource(Resource.Drawable.sync_button);
					// The stored value is read as DateTime ticks. ToLocalTime treats that
					// unspecified-kind value as UTC before converting it to local time.
					var lastSync = new DateTime(_settingsService.LocalSyncTimestamp)
								   .ToLocalTime();
					_syncText.Text = lastSync.ToSyncDate();
					_syncText.SetTextColor(Resources.GetColor(Resource.Color.gray));
				
				}
				else
				{
					_syncIndicator.Visibility = ViewStates.Visible;
					_syncImage.SetImageResource(Resource.Drawable.sync_button);
					_syncText.Text = Text.Current.SyncRequired;
					_syncText.SetTextColor(Resources.GetColor(Resource.Color.gray));
				}
			});
		}

		
		private void DoAfterWhile(double duration, ElapsedEventHandler handler)
		{
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler runs off
			// the UI thread. AutoReset set to false makes it fire a single time.
			var timer = new System.Timers.Timer(duration);
			timer.Elapsed += handler;
			timer.AutoReset = false; // makes it fire only once
			timer.Start();
		}

		public void ChangeSyncState()
		{
			// The service's IsRunning flag is read at the moment of the call, so this must be
			// called each time the sync state changes.
			if (_syncService.IsRunning)
			{
				StartSyncAnimation();
			}
			else
			{
				StopSyncAnimation();
			}
		}

		public void StartSyncAnimation ()
		{
			_activity.RunOnUiThread (() => {
				_syncText.Text = Text.Current.SyncInProgress;
				_syncText.SetTextColor(Resources.GetColor(Resource.Color.gray));
				_syncImage.SetImageResource (Resource.Drawable.sync_button);

				// The animator is created once and then reused. It turns the icon 0 to 360 degrees
				// every 1000 ms, repeating int.MaxValue times.
				if (_rotationAnimator == null) {
					_rotationAnimator = ObjectAnimator.OfFloat (_syncImage, "rotation", 0, 360);
					_rotationAnimator.RepeatMode = ValueAnimatorRepeatMode.Restart;
					_rotationAnimator.RepeatCount = int.MaxValue;
					_rotationAnimator.SetDuration (1000);
				}

				// The running check keeps repeated calls from restarting the spin at 0 degrees.
				if (!_rotationAnimator.IsRunning) {
					_rotationAnimator.Start ();
				}
			});
		}

		public void StopSyncAnimation ()
		{
			StopRotation ();
		}

		private void StopRotation ()
		{
			_activity.RunOnUiThread (() => {
				// Nothing happens unless the spin is running, so a stop without a start leaves the
				// text as it was.
				if (_rotationAnimator != null && _rotationAnimator.IsRunning) {
					_rotationAnimator.End ();
					_rotationAnimator.Cancel ();
					_syncIndicator.Visibility = ViewStates.Gone;
					// The result icon, text and colour come from SuccessfullLastSync: green
					// SyncCompleted when it is true, red SyncFailed when it is false.
					if (_settingsService.SuccessfullLastSync) {
						_syncImage.SetImageResource (Resource.Drawable.update_done);
						_syncText.Text = Text.Current.SyncCompleted;
						_syncText.SetTextColor(Resources.GetColor(Resource.Color.light_green));
					} else {
						_syncImage.SetImageResource (Resource.Drawable.update_failed);
						_syncText.Text = Text.Current.SyncFailed;
						_syncText.SetTextColor(Resources.GetColor(Resource.Color.red));
					}
					DoAfterWhile( 2000, (o, arg) =>
					{
						// After 2000 ms, the view returns to the last-sync display only if a new
						// sync has not restarted the spin in the meantime.
						_activity.RunOnUiThread(() =>
						{
							if (_rotationAnimator.IsRunning == false)
							{
								DisplayLastSyncTime();
							}
						});
					});
				}
			});
		}

		private void SyncBtnClicked(object sender, EventArgs e)
		{
			// Taps that come within 1000 ms of the previous one are ignored.
			if (ClickHelper.PreventFastDoubleClick(sender, 1000))
			{
				return;
			}

			// Without a license, the tap is logged and the premium screen opens from SyncButton.
			// With a license but no sync email, signup opens. Otherwise sync starts.
			if (!IoCContainer.Container.Resolve<ILicenseManager>().HasLicense) 
			{
				IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.ClickSyncFromMainScreen);
				var intent = IoCContainer.Container.Resolve<IPremiumActivityIntentFactory>().Create(Context, PremiumFromScreenEnum.SyncButton);
				_activity.StartActivity(intent);
			}     
			else if (string.IsNullOrEmpty(IoCContainer.Container.Resolve<ISettingsService>().EmailForSync))
			{
				_activity.StartActivity(typeof(SignupActivity));
			}
			else
			{
				// The callback may run off the UI thread, so an invalid result's error message is
				// shown through RunOnUiThread as an OK alert.
				IoCContainer.Container.Resolve<ISynchronizationService>().Synchronize(eventArgs =>
				{
					if (!eventArgs.IsValid())
					{
						_activity.RunOnUiThread(() =>  DialogHelper.ShowOkAlert(_activity, eventArgs.GetErrorMessage(), string.Empty));
                    }
				});
			}
		}
	}
}

/*
 * Debug screen that exports a data dump and mails it. Tapping the single button asks the dump
 * service to build the dump asynchronously. The service reports back through three events: show
 * progress, hide progress and export completed. This activity listens to them only while it is
 * resumed. Each handler moves its work onto the UI thread, so the progress dialog and the mail
 * sender are driven from there whichever thread raises the event.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Droid;
using EvdeRen.Logic;
using Java.IO;
using Java.Util;
using Exception = System.Exception;

namespace Activities.SettingsScreen
{
	[Activity(Name = "com.torrovan.evderen.material.DebugActivity", ScreenOrientation = ScreenOrientation.Portrait, ParentActivity = typeof(SettingsActivity), Theme="@style/ThemeLight", LaunchMode = LaunchMode.SingleTop)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "com.torrovan.evderen.material.SettingsActivity")]
	public class DebugActivity : CustomActivity
	{
		private IDumpService dumpService;
		/// <summary>
		/// Holds the dialog created on ShowProgress so that the later HideProgress event dismisses
		/// that same instance.
		/// </summary>
		private ProgressDialog _progressDialog;
		private Button doneBtn;

		private IMailSender mailSender;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			dumpService = IoCContainer.Container.Resolve<IDumpService>();
			mailSender = IoCContainer.Container.Resolve<IMailSender> ();

			SetContentView (Resource.Layout.BlankLayout);

			var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> (Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.Title = "PRODUCTION";

			doneBtn = FindViewById<Button>(Resource.Id.top_messages_button);
			doneBtn.Text = Text.Current.Export;
			doneBtn.Click += (sender, e) => 
			{
				// The call is not awaited here; the result comes back through the
				// ExportToCSVCompleted event.
				dumpService.GetDumpAsync();
			};
		}

		protected override void OnPause ()
		{
			// Handlers are detached on pause and attached again on resume, which keeps exactly one
			// subscription at a time. An event raised while the activity is paused is not seen
			// here.
			dumpService.ExportToCSVCompleted -= OnExportToCSVCompleted;
			dumpService.ShowProgress -= OnShowProgress;
			dumpService.HideProgress -= OnHideProgress;

			base.OnPause ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			dumpService.ExportToCSVCompleted += OnExportToCSVCompleted;
			dumpService.ShowProgress += OnShowProgress;
			dumpService.HideProgress += OnHideProgress;
		}

		private void OnHideProgress()
		{
			RunOnUiThread (() => DialogHelper.DismissProgress(_progressDialog));
		}

		private void OnShowProgress(string obj)
		{
			RunOnUiThread(() => _progressDialog = DialogHelper.ShowProgress(this, obj, false));
		}

		private void OnExportToCSVCompleted(string obj)
		{
			// Passes the string carried by the completion event to the mail sender, with the fixed
			// value "dump" as its first two arguments and this activity as context.
			RunOnUiThread (() => mailSender.Send ("dump", "dump", obj , "sync@support.example", this));
		}
	}
}

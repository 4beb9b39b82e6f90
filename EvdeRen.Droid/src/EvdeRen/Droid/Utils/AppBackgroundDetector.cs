/*
 * Decides whether the app spent real time in the background and synchronizes when it did. OnPause
 * saves the UTC time to settings and starts a one-shot 2.5 second timer. If the timer fires before
 * OnResume, the flag is set and a sync starts at once. OnResume syncs when the flag is set, then
 * stops the timer and clears the flag.
 */
using System;

using EvdeRen.Logic;
using Services.CommonLogic.Common;
using System.Timers;

namespace EvdeRen.Droid.Utils
{
  public class AppBackgroundDetector : IAppBackgroundDetector
  {
    private readonly ISynchronizationService syncService;
    private readonly ISettingsService settingsService;
    private readonly IDateTimeService dateTimeService;

    private Timer timer = new Timer(2500);

    public AppBackgroundDetector(ISynchronizationService syncService, ISettingsService settingsService, IDateTimeService dateTimeService)
    {
      this.dateTimeService = dateTimeService;
      this.settingsService = settingsService;
      this.syncService = syncService;

      // Starts true so the first OnResume after construction synchronizes.
      this.AppWasInBackground = true;

      timer.AutoReset = false;
      timer.Elapsed += this.OnTimerElapsed;
    }

    public bool AppWasInBackground { get; private set; }

    public void OnPause()
    {
      this.settingsService.EnteringBackgroundDate = this.dateTimeService.UtcNow;
      this.StartTimer();
    }

    public void OnResume()
    {
      if (AppWasInBackground)
      {
        this.syncService.Synchronize(null);
      }
      this.StopTimer();
    }

    private void StartTimer()
    {
      System.Console.WriteLine(string.Format(" AppBackgroundSynchronizer :: StartTimer, Time = {0}", DateTime.Now));
      this.timer.Start();
    }

    private void StopTimer()
    {
      System.Console.WriteLine(string.Format(" AppBackgroundSynchronizer :: StartTimer, Time = {0}", DateTime.Now));
      this.AppWasInBackground = false;
      this.timer.Stop();
    }

    /// <summary>
    /// Runs on a thread-pool thread rather than the UI thread, since no SynchronizingObject is set
    /// on the timer.
    /// </summary>
    private void OnTimerElapsed(object sender, ElapsedEventArgs e)
    {
      this.AppWasInBackground = true;
      this.syncService.Synchronize(null);
    }
  }
}

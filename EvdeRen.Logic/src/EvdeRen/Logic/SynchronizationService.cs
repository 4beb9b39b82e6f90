/*
 * Runs server syncs one at a time. Synchronize checks its preconditions, marks the service as
 * running and passes a request from the sync builder to the inherited SyncAsync on a thread-pool
 * task. The inherited SyncCompleted event, subscribed in the constructor, sends the response to
 * OnSyncCompleted. A Synchronize call made while a sync is running does not start a second sync.
 * It sets a flag and adds its callback to a queue, and the completion handler then starts one
 * follow-up sync that carries every waiting callback. The session key and both sync timestamps
 * live in the settings service, which PauseSync, UnpauseSync and ResetSyncSettings also change.
 */
using System.Threading.Tasks;
using EvdeRen.Data;
using Logic.Feed.Snippets;
using Logic.Denomination;
using Logic.EventBus;
using EvdeRen.Logic.SearchEngine;
using EvdeRen.Logic.Synchronization;
using EvdeRen.Logic.License;

namespace EvdeRen.Logic
{
    public class SynchronizationService : Proto.SyncServiceClient, ISynchronizationService
    {
        private readonly ISettingsService settingsService;
        private readonly ILicenseManager licenseManager;
        private readonly global::Services.CommonLogic.Common.IDateTimeService dateTimeService;
        private readonly IDbManager dbManager;
        private readonly ISyncBuilder syncBuilder;
        private readonly ISyncHandler syncHandler;
        private readonly IEventBus eventBus;
        private readonly ILocalDataEraser localDataEraser;
        private readonly IDenominationManager denominationManager;
        private readonly IAnalyticsService analyticService;
        private readonly IPromoCardsService promoSnippetsService;
        private readonly ISearchIndexController searchController;

        public event System.Action SyncStateChanged = () => { };

        public SynchronizationService(
            ISettingsService settingsService,
            global::Services.CommonLogic.Common.IDateTimeService dateTimeService,
            IDbManager dbManager,
            ISyncBuilder syncBuilder,
            ISyncHandler syncHandler,
            IEventBus eventBus,
            ILicenseManager licenseManager,
            ILocalDataEraser localDataEraser,
            IDenominationManager denominationManager,
            IAnalyticsService analyticService,
            IPromoCardsService promoSnippetsService,
            ISearchIndexController searchController
            )
        {
            this.searchController = searchController;
            this.promoSnippetsService = promoSnippetsService;
            this.analyticService = analyticService;
            this.denominationManager = denominationManager;
            this.localDataEraser = localDataEraser;
            this.licenseManager = licenseManager;
            this.syncHandler = syncHandler;
            this.syncBuilder = syncBuilder;
            this.eventBus = eventBus;
            this.dbManager = dbManager;
            this.dateTimeService = dateTimeService;
            this.settingsService = settingsService;
            // Every SyncAsync completion from this instance goes through OnSyncCompleted, which
            // gets the SyncState back as e.UserState.
            SyncCompleted += OnSyncCompleted;
        }

        /// <summary>
        /// Set when a sync starts and cleared once its response is handled; overlapping Synchronize
        /// calls read it to decide whether to queue.
        /// </summary>
        private bool _syncStatus;
        public bool IsRunning { get { return _syncStatus; } }

        /// <summary>
        /// Clears local data, the search index and both sync timestamps before syncing, so the next
        /// sync starts from zero timestamps; DenominationCompleted is reset first.
        /// </summary>
        public void DeleteLocalDataAndSync(System.Action<Proto.SyncCompletedEventArgs> onCompleted = null, bool fromBalanceRecalcualtion = false)
        {
            settingsService.DenominationCompleted = false;
            localDataEraser.DeleteLocalData(fromBalanceRecalcualtion);
            searchController.DropIndex();
            ResetSyncSettings();
            Synchronize(onCompleted);
        }

        public void Synchronize(System.Action<Proto.SyncCompletedEventArgs> onCompleted = null)
        {
            // Promo cards load on every call, even when one of the checks below stops the sync.
            promoSnippetsService.LoadPromoCards();

            // No sync runs during a conversion, without a license or without a session key; in
            // these cases onCompleted is never invoked.
            if (denominationManager.ConvertationInProgress)
            {
                return;
            }

            if (!licenseManager.HasLicense || string.IsNullOrEmpty(settingsService.SessionKeyForSync))
            {
                return;
            }

            // Callbacks from several calls made during one sync are combined into one multicast
            // delegate, and only one follow-up sync is started for all of them.
            if (_syncStatus)
            {
                _newSyncQueued = true;
                _queuedCallback += onCompleted;
                return;
            }

            _syncStatus = true;
            SyncStateChanged.Invoke();

            // The local timestamp is taken before the request is built and is later passed to the
            // handler with the response.
            var state = new SyncState
            {
                Callback = onCompleted,
                LocalSyncTimestamp = dateTimeService.UtcTicks
            };

            // Not awaited, so Synchronize returns at once while the request is built and sent on a
            // thread-pool thread.
            SyncTask(state);
        }

        async Task SyncTask(object state)
        {
            await Task.Run(() =>
            {
                var request = syncBuilder.Build();
                analyticService.StartTimedEvent(AnalyticEventEnum.SyncRequestToServerDuration);
                SyncAsync(request, state);
            });
        }

        private void OnSyncCompleted(object sender, Proto.SyncCompletedEventArgs e)
        {
            analyticService.EndTimedEvent(AnalyticEventEnum.SyncRequestToServerDuration);

            var state = e.UserState as SyncState;
            bool valid = ResponseValidator.IsValid(e);
            if (valid)
            {
                analyticService.StartTimedEvent(AnalyticEventEnum.SyncHandleResponseDuration);
                syncHandler.Handle(e.Response, state.LocalSyncTimestamp);
                analyticService.EndTimedEvent(AnalyticEventEnum.SyncHandleResponseDuration);
            }
            // Cleared before the queue check so that the Synchronize call below starts a sync
            // instead of queuing again.
            _syncStatus = false;

            if (_newSyncQueued)
            {
                _newSyncQueued = false;
                // Example: a sync started with callback A receives calls with B and C while it
                // runs; the follow-up sync is started with A+B+C, and all three are raised once it
                // completes.
                var callback = state.Callback + _queuedCallback;
                _queuedCallback = null;
                Synchronize(callback);
            }
            else
            {
                // Only the last sync in a chain records success, raises callbacks and
                // SyncStateChanged; deleted objects are cleared only after a valid response.
                settingsService.SuccessfullLastSync = valid;
                if (valid)
                {
                    settingsService.AllChangesSynchronized = true;
                    eventBus.UpdateMainScreen();
                    dbManager.ClearDeletedObjects();
                }
                ActionExtension.SafeRaise(state.Callback, e);
                ActionExtension.SafeRaise(SyncStateChanged);
            }
        }

        private string _emailForSync;
        private string _sessionKeyForSync;

        /// <summary>
        /// Blanking the session key makes Synchronize's key check reject new syncs; a sync already
        /// in progress is not stopped.
        /// </summary>
        public void PauseSync()
        {
            _emailForSync = settingsService.EmailForSync;
            _sessionKeyForSync = settingsService.SessionKeyForSync;
            settingsService.EmailForSync = string.Empty;
            settingsService.SessionKeyForSync = string.Empty;
        }

        /// <summary>
        /// Restores only the fields that are still empty, so credentials set while paused are kept.
        /// </summary>
        public void UnpauseSync()
        {
            if (string.IsNullOrEmpty(settingsService.EmailForSync))
            {
                settingsService.EmailForSync = _emailForSync;
            }
            if (string.IsNullOrEmpty(settingsService.SessionKeyForSync))
            {
                settingsService.SessionKeyForSync = _sessionKeyForSync;
            }
        }

        public void ResetSyncSettings()
        {
            settingsService.LocalSyncTimestamp = 0L;
            settingsService.ServerSyncTimestamp = 0L;
        }

        private bool _newSyncQueued;
        private System.Action<Proto.SyncCompletedEventArgs> _queuedCallback;
    }
}

/*
 * Builds the request sent to the server for synchronization from local state. Build copies
 * session, version, timestamps, operating system, languages and, when known, location from the
 * settings and location services. It adds a settings block only while settings are not marked as
 * synchronized. It then collects the categories, transactions, repeating transactions and tags
 * changed since the local sync timestamp, converts them with the proto converter and adds them to
 * the request. Transactions are first adjusted by the compatibility service and given the ids of
 * their debt payments. The build is measured as one timed analytics event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Logic;
using EvdeRen.Data;
using Evderen.Services.CommonLogic.Enums;
using EvdeRen.Data.Repositories;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Evderen.Services.CommonLogic.Common;
using Proto;
using ILogger = EvdeRen.Data.Common.ILogger;

namespace EvdeRen.Logic.Synchronization
{
    public class SyncBuilder : ISyncBuilder
    {
        private readonly ISettingsService settingsService;
        private readonly ILocationService locationService;
        private readonly ICategoryRepository categoryRepository;
        private readonly ITransactionRepository transactionRepository;
        private readonly IDebtPaymentRepository debtRepository;
        private readonly ICompatibilityService compatibilityService;
        private readonly ITagRepository tagRepository;
        private readonly ILogger logger;
        private readonly IAnalyticsService analyticService;
        private readonly IRepeatingTransactionRepository repeatingRepository;
        private readonly IProtoConverter protoConverter;

        public SyncBuilder(ISettingsService settingsService, ILocationService locationService,
                           ICategoryRepository categoryRepository, ITransactionRepository transactionRepository,
                           ITagRepository tagRepository, IDebtPaymentRepository debtRepository,
                           ICompatibilityService compatibilityService, ILogger logger,
                           IAnalyticsService analyticService, IRepeatingTransactionRepository repeatingRepository,
                           IProtoConverter protoConverter)
        {
            this.protoConverter = protoConverter;
            this.repeatingRepository = repeatingRepository;
            this.analyticService = analyticService;
            this.logger = logger;
            this.tagRepository = tagRepository;
            this.compatibilityService = compatibilityService;
            this.debtRepository = debtRepository;
            this.transactionRepository = transactionRepository;
            this.categoryRepository = categoryRepository;
            this.locationService = locationService;
            this.settingsService = settingsService;
        }

        /// <summary>
        /// Builds a new request on each call. BuildPartial is used for the settings block and the
        /// request, so protobuf does not check required fields.
        /// </summary>
        public SyncRequest Build()
        {
            analyticService.StartTimedEvent(AnalyticEventEnum.SyncBuildRequestToServerDuration);
            var builder = SyncRequest.CreateBuilder();

            // Settings are sent only while the settings service reports unsynchronized values;
            // otherwise the request has no settings block.
            if (!settingsService.AllSettingsSynchronized)
            {
                var s = SettingsProto.CreateBuilder();
                s.SetDurationOfPeriod((int)settingsService.DurationOfPeriod);
                // The period start travels as DateTime ticks, and the duration enum travels as its
                // int value.
                s.SetPeriodStartsAt(settingsService.PeriodStartsAt.Ticks);
                s.SetDefaultCurrency(settingsService.CurrencyId);
                builder.Settings = s.BuildPartial();
            }


            builder.SetSessionKey(settingsService.SessionKeyForSync);
            builder.SetVersion(settingsService.CurrentLogicVersion);
            // This is the server-side timestamp from the last sync, which is separate from the
            // local timestamp used below to choose which local rows to send.
            builder.SetLastSyncTimestamp(settingsService.ServerSyncTimestamp);
            Console.WriteLine(String.Format("!!!!!THIS IS SYNC BITCH!!!!!! SetLastSyncTimestamp {0}", new DateTime(settingsService.ServerSyncTimestamp)));
            builder.SetOperatingSystem((int) settingsService.OperatingSystem);

            builder.SetApplicationLanguage(settingsService.ApplicationLanguage);
            builder.SetSystemLanguage(settingsService.SystemLanguage);

            if (locationService.GetCurrentLocation() != null)
            {
                builder.SetCity(locationService.GetCurrentLocation().City);
                builder.SetCountry(locationService.GetCurrentLocation().Country);
                builder.SetLocation(locationService.GetCurrentLocation().Loc);
                builder.SetCountry(locationService.GetCurrentLocation().Country);
            }
            else
            {
                #pragma warning disable 4014
                locationService.GetCurrentLocationAsync(null);
                #pragma warning restore 4014
            }
            // Every repository below is asked for rows updated since this one local timestamp, so
            // all entity kinds in the request cover the same change window.
            var localSyncTimestamp = settingsService.LocalSyncTimestamp;
            Console.WriteLine(String.Format("!!!!!THIS IS SYNC BITCH!!!!!! Get updates from LocalSyncTimestamp {0}", new DateTime(localSyncTimestamp)));

            var categories = categoryRepository.GetUpdates(localSyncTimestamp);
            // The categories are converted eagerly with ToList, while repeatings and tags below
            // stay lazy Select queries that only run when AddRange enumerates them.
            var categoriesProto = categories.Select(protoConverter.ToProto).ToList();

            var transactionsProto = new List<TransactionProto>();
            var transactions = transactionRepository.GetUpdates(localSyncTimestamp);

            // Each transaction is handled inside its own try block. If one fails, it is reported
            // through the logger and left out of the request, and the loop goes on with the rest.
            foreach (var transaction in transactions)
            {
                try
                {
                    // This mutates the transaction before conversion, so the proto reflects the
                    // compatibility-adjusted values.
                    compatibilityService.UpdateToCompatibilityWithOldVersion(transaction);
                    // This replaces the transaction's debt payment id list with the payment
                    // transaction uids found for this transaction's uid. An empty lookup gives an
                    // empty list.
                    transaction.DebtPaymentTransactionIds =
                        debtRepository.GetByDebtTransactionUid(transaction.Uid)
                            .Select(d => { return d.DebtPaymentTransactionUid; })
                            .ToList();

                    transactionsProto.Add(protoConverter.ToProto(transaction));
                }
                catch (Exception ex)
                {
                    logger.Report(ex, "SyncBulder.Build transactions");
                }
            }

            var repeatings = repeatingRepository.GetUpdates(localSyncTimestamp);
            var repeatingsProto = repeatings.Select(protoConverter.ToProto);

            var tags = tagRepository.GetUpdates(localSyncTimestamp);
            var tagsProto = tags.Select(protoConverter.ToProto);

            builder.SetAppVersion(settingsService.AppVersion);
            builder.AddRangeCategories(categoriesProto);
            builder.AddRangeTransactions(transactionsProto);
            builder.AddRangeTags(tagsProto);
            builder.AddRangeRepeatings(repeatingsProto);
            var response = builder.BuildPartial();
            // This is reached only if nothing above throws, so an exception leaves the timed event
            // started but not ended.
            analyticService.EndTimedEvent(AnalyticEventEnum.SyncBuildRequestToServerDuration);
            return response;
        }
    }
}

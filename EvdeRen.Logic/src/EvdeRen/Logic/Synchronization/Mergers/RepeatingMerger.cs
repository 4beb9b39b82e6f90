/*
 * Merges repeating transactions received during synchronization into the local repository one at a
 * time.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Data.Exceptions;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic;

namespace Evderen.Logic.Synchronization.Mergers
{
    public class RepeatingMerger : IMerger<RepeatingTransaction>
    {
        private readonly IRepeatingTransactionRepository repeatingRepository;
        private readonly ILogger logger;

        public RepeatingMerger(IRepeatingTransactionRepository repeatingRepository, ILogger logger)
        {
            this.repeatingRepository = repeatingRepository;
            this.logger = logger;
        }

        public void Merge(IEnumerable<RepeatingTransaction> entities, Action itemProcessedCallback = null)
        {
            foreach (var repeating in entities)
            {
                try
                {
                    // A record already stored is always overwritten, even when deleted. An unknown
                    // record is inserted only if it is not deleted, so deletions of records never
                    // seen locally are skipped.
                    if (repeatingRepository.Get(repeating.Id) != null)
                    {
                        repeatingRepository.Update(repeating);
                    }
                    else if (!repeating.Deleted)
                    {
                        repeatingRepository.Insert(repeating);
                    }

                    itemProcessedCallback.SafeRaise();
                }
                catch (Exception ex)
                {
                    // A failing item is reported and skipped, so the rest of the batch still
                    // merges; its progress callback is not raised.
                    logger.Report(new SynchronizationMergeException(ex.Message), string.Empty);
                }
            }
        }
    }
}

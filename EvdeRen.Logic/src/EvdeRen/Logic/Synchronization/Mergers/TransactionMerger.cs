/*
 * Merges incoming transactions and keeps category amounts and debt payments consistent with them.
 * A new, non-deleted transaction is inserted and, if complete, its amounts are applied to its
 * categories. For an existing, non-deleted one the row is updated and the old amounts are
 * reversed, then the new amounts are applied when both versions are live. Debt payments are
 * recreated for live transactions and removed when either version is deleted. Every processed
 * transaction is passed to the search index, and per-item failures are reported without stopping
 * the loop.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Data.Exceptions;
using EvdeRen.Logic;
using EvdeRen.Logic.SearchEngine;
using Logic.Categories;
using Services.CommonLogic.Common;

namespace Evderen.Logic.Synchronization.Mergers
{

	public class TransactionMerger : IMerger<Transaction>
	{
		private readonly ITransactionRepository transactionRepository;

		private readonly ILogger logger;

		private readonly IDebtService debtTransactionService;

		private readonly IDebtPaymentRepository debtPaymentRepository;

		private readonly ICategoryAmountManager categoryAmountManager;

		private readonly IDateTimeService dateTimeService;

		private readonly ISearchIndexController searchController;

		public TransactionMerger(ICategoryAmountManager categoryAmountManager, ITransactionRepository transactionRepository, IDebtService debtTransactionService, ILogger logger, IDebtPaymentRepository debtPaymentRepository, IDateTimeService dateTimeService, ISearchIndexController searchController)
		{
			this.searchController = searchController;
			this.dateTimeService = dateTimeService;
			this.categoryAmountManager = categoryAmountManager;
			this.debtPaymentRepository = debtPaymentRepository;
			this.debtTransactionService = debtTransactionService;
			this.logger = logger;
			this.transactionRepository = transactionRepository;
		}

		public void Merge(IEnumerable<Transaction> entities, Action itemProcessedCallback = null)
		{
			foreach (var transaction in entities)
			{
				try
				{
                    // DestinationUidVer2 wins when set; otherwise the older DestinationUid is
                    // used.
                    var destination = string.IsNullOrEmpty(transaction.DestinationUidVer2) ? transaction.DestinationUid : transaction.DestinationUidVer2;

					var existingTransaction = transactionRepository.Get(transaction.Uid);
					if (existingTransaction == null)
					{
						if (!transaction.Deleted)
						{
							transactionRepository.Insert(transaction);

							if (transaction.IsComplete.Value)
							{
                                categoryAmountManager.UpdateCategoriesForTransaction(transaction.SourceUid, destination, transaction.SourceAmount, transaction.DestinationAmount, transaction.Date);
							}

							// Debt payments are created for the new transaction even when it is
							// not complete.
							debtTransactionService.CreateDebtPayments(transaction.DebtPaymentTransactionIds, transaction.Uid);
						}
					}
					else
					{
						// A locally deleted transaction is not updated, so an incoming edit to it
						// is not stored.
						if (!existingTransaction.Deleted)
						{
                            var existDestination = string.IsNullOrEmpty(existingTransaction.DestinationUidVer2) ? existingTransaction.DestinationUid : existingTransaction.DestinationUidVer2;

							transactionRepository.Update(transaction);

							if (existingTransaction.IsComplete.Value)
							{
                                // Negated old amounts undo the old effect before the new one is
                                // applied. For example, a complete 100 changed to a complete 120
                                // gives -100 then +120, a net +20.
                                categoryAmountManager.UpdateCategoriesForTransaction(
									existingTransaction.SourceUid,
                                    existDestination,
									-existingTransaction.SourceAmount,
									-existingTransaction.DestinationAmount,
									existingTransaction.Date);
							}
						}

						// The new amounts are applied only when neither version is deleted; an
						// incoming deletion keeps only the reversal above.
						if (!transaction.Deleted && !existingTransaction.Deleted)
						{
							if (transaction.IsComplete.Value)
							{
								categoryAmountManager.UpdateCategoriesForTransaction(transaction.SourceUid, destination, transaction.SourceAmount, transaction.DestinationAmount,
								                                                     transaction.Date);
							}

							debtTransactionService.CreateDebtPayments(transaction.DebtPaymentTransactionIds, transaction.Uid);
						}
						else
						{
							// If either side is deleted, every debt payment linked to the stored
							// transaction is removed.
							var debtPayments = debtPaymentRepository.GetByDebtTransactionUid(existingTransaction.Uid);

							foreach (var debtPayment in debtPayments)
							{
								debtPaymentRepository.Delete(debtPayment);
							}
						}
					}

					// Reached for deleted and skipped transactions too, so the index sees every
					// item that did not throw.
					searchController.AddTransaction(transaction);

					itemProcessedCallback.SafeRaise();
				}
				catch (Exception ex)
				{
					logger.Report(new SynchronizationMergeException(ex.Message), string.Empty);
				}
			}
		}
	}
}

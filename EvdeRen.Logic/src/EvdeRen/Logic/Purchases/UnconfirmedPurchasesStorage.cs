/*
 * Keeps a queue of purchase receipts in memory and mirrors it as JSON to the ApplePaymentString
 * setting after every change. The constructor loads the list from that setting; it falls back to
 * an empty list when the setting is blank or deserializes to null. Find hands receipts out oldest
 * first, removing each one and persisting the removal before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EvdeRen.Logic.Serialization;

namespace EvdeRen.Logic.Purchases
{
    public class UnconfirmedPurchasesStorage : IUnconfirmedPurchasesStorage
    {
        ISettingsService settingsService;
        IJsonSerializer jsonSerializer;
        /// <summary>
        /// Index 0 is the oldest receipt still held, and it is what Find returns next.
        /// </summary>
        List<PurchaseReceipt> purchases;

        public UnconfirmedPurchasesStorage(ISettingsService settingsService, IJsonSerializer jsonSerializer)
        {
            this.jsonSerializer = jsonSerializer;
            this.settingsService = settingsService;

            if (!string.IsNullOrWhiteSpace(settingsService.ApplePaymentString))
            {
                purchases = jsonSerializer.DeserializeObject<List<PurchaseReceipt>>(settingsService.ApplePaymentString) ??
                new List<PurchaseReceipt>();
            }
            else
            {
                purchases = new List<PurchaseReceipt>();
            }
        }

        #region implemented abstract members of EvdeRen.Logic.Purchases.IUnconfirmedPurchasesStorage

        /// <summary>
        /// Answers false regardless of how many receipts the list holds.
        /// </summary>
        public bool HaveUnconfirmedPurchases
        {
            get
            {
                return false;
            }
        }

        public void Add(PurchaseReceipt purchase)
        {
            purchases.Add(purchase);
            UpdatePurchasesToSettings();
        }

        /// <summary>
        /// The receipt is removed and the setting rewritten before it is returned, so it is not
        /// handed out again after a reload. Returns null when the queue is empty.
        /// </summary>
        public PurchaseReceipt Find()
        {
            if (purchases.Any())
            {
                var result = purchases[0];
                purchases.Remove(result);
                UpdatePurchasesToSettings();
                return result;
            }
            return null;
        }

        public void Remove(PurchaseReceipt purchase)
        {
            // Contains and Remove rely on the receipt type's equality; when the receipt is absent,
            // nothing is written to settings.
            if (purchases.Contains(purchase))
            {
                purchases.Remove(purchase);
                UpdatePurchasesToSettings();
            }
        }

        #endregion

        void UpdatePurchasesToSettings()
        {
            // Rewrites the whole list each time, so the setting matches the in-memory queue after
            // every Add, Find or Remove.
            settingsService.ApplePaymentString = jsonSerializer.SerializeObject(purchases.ToList());
        }
    }
}

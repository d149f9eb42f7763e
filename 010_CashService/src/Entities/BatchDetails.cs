/*
 * Stores a batch summary: result and state, the gateway transaction range, and counts with totals
 * for refunds, tips, tax, sales, net and gift cards. Per-card and per-employee breakdowns sit in
 * the BatchCardDetails and BatchServerDetails collections. The constructor starts both as empty
 * HashSets, so callers can add rows without null checks. Every count and total is nullable, so a
 * missing figure stays null rather than zero.
 */
using System;
using System.Collections.Generic;

namespace CashService.Entities
{
    public class BatchDetails
    {
        public BatchDetails()
        {
            this.BatchCardDetails = new HashSet<BatchCardDetails>();
            this.BatchServerDetails = new HashSet<BatchServerDetails>();
        }

        /// <summary>
        /// BatchId is the int key; Id is a separate string, and MerchantId is text.
        /// </summary>
        public int BatchId { get; set; }
        public string Message { get; set; }
        public string Result { get; set; }
        public Nullable<bool> Success { get; set; }
        public string Reason { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// The first and last gateway transaction ids are separate nullable ints; nothing here
        /// checks that the first is not above the last.
        /// </summary>
        public Nullable<int> LastGatewayTxId { get; set; }
        public Nullable<int> AccountId { get; set; }
        public Nullable<int> FirstGatewayTxId { get; set; }
        public string BatchType { get; set; }
        public string state { get; set; }
        public string MerchantId { get; set; }
        public Nullable<decimal> TotalBatchAmount { get; set; }
        public Nullable<int> TxCount { get; set; }
        public Nullable<int> OpenTabs { get; set; }
        public Nullable<int> OpenTips { get; set; }
        public Nullable<int> BatchrefundsCount { get; set; }
        public Nullable<decimal> BatchrefundsTotal { get; set; }
        public Nullable<int> BatchrGiftCardCashOutsCount { get; set; }
        public Nullable<decimal> BatchGiftCardCashOutsTotal { get; set; }
        public Nullable<int> BatchTipsCount { get; set; }
        public Nullable<decimal> BatchTipsTotal { get; set; }
        /// <summary>
        /// The net count and total are stored as given, not computed from sales, refunds and tips.
        /// </summary>
        public Nullable<int> BatchNetCount { get; set; }
        public Nullable<decimal> BatchNetTotal { get; set; }
        public Nullable<int> BatchrGiftCardLoadsCount { get; set; }
        public Nullable<decimal> BatchGiftCardLoadstotal { get; set; }
        public Nullable<int> BatchTaxCount { get; set; }
        public Nullable<decimal> BatchTaxtotal { get; set; }
        public Nullable<int> BatchSalesCount { get; set; }
        public Nullable<decimal> BatchSalesTotal { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Clover_MerchantID { get; set; }
        public string app_type { get; set; }

        /// <summary>
        /// Both collections are virtual, so a derived type can override them.
        /// </summary>
        public virtual ICollection<BatchCardDetails> BatchCardDetails { get; set; }
        public virtual ICollection<BatchServerDetails> BatchServerDetails { get; set; }
    }
}

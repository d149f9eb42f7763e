/*
 * Holds one funded-amount statement row for a merchant, batch and terminal over a StartDate to
 * EndDate span. Every amount and date except DateOfInsert is a string, so values must be parsed
 * before any sum or comparison. It has the seven properties of Payout_AmountsFundedByBatch_Result
 * plus identity, merchant and period fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutStatementAmounFunded
    {
        public int ID { get; set; }
        public string SubmittedDate { get; set; }
        public string BatchNumber { get; set; }
        public string SubmittedAmount { get; set; }
        public string ThirdPartyTransactions { get; set; }
        public string Adjustments_Chargebacks { get; set; }
        public string FeesChaged { get; set; }
        public string FundedAmount { get; set; }
        public string MerchantID { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public DateTime? DateOfInsert { get; set; }
        public string AdjChrg { get; set; }
        public string CashAdv { get; set; }
        public string TerminalId { get; set; }
    }
}

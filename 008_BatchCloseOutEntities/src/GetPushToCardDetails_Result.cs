/*
 * Puts batch-level fields (date, merchant, number, terminal, payout flag, total) beside the fields
 * of a single transaction in one flat row, with no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetPushToCardDetails_Result
    {
        public int IndustryID { get; set; }
        public DateTime BatchDateTime { get; set; }
        public string MerchantID { get; set; }
        public long BatchNumber { get; set; }
        public string TerminalId { get; set; }
        public bool ispayOut { get; set; }
        /// <summary>
        /// TotalAmount is nullable, while Amount below is a plain decimal that defaults to 0. An
        /// unset batch total therefore reads null, but an unset transaction amount reads 0.
        /// </summary>
        public Nullable<decimal> TotalAmount { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public int PaymentModeID { get; set; }
        public string AuthCode { get; set; }
        public DateTime TransactionDateTime { get; set; }
        public string TransactionID { get; set; }
        public int BatchtransactionID { get; set; }
        public string TransactionType { get; set; }
        public bool isverify { get; set; }
        public decimal Amount { get; set; }
        public Nullable<int> UserId { get; set; }
        public string CountryCode { get; set; }
        public string Mode { get; set; }
    }

}

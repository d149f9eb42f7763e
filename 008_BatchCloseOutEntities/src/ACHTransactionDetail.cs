/*
 * Records one ACH payout result: the response code, message, status and error text, the merchant
 * and batch it belongs to, the payout total and bank numbers, and a separate happy money amount
 * and flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH transaction detail.
    /// </summary>
    public class ACHTransactionDetail
    {
        public int ID { get; set; }

        /// <summary>
        /// Text rather than DateTime, unlike CreateDate, so the value is kept as received and is
        /// not checked as a date.
        /// </summary>
        public string ActualDate { get; set; }

        public string Error { get; set; }

        public string OriginatedAs { get; set; }

        public string ReferenceNumber { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public string Status { get; set; }

        public DateTime CreateDate { get; set; }

        public string MerchantId { get; set; }

        public string BatchNo { get; set; }

        public decimal? TotalPayoutAmt { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumber { get; set; }

        public string PaymentMode { get; set; }

        public decimal? HappyMoneyAmount { get; set; }

        public bool? IsHappyMoney { get; set; }
    }
}

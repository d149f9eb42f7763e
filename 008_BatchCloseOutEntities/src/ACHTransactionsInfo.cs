/*
 * Holds one ACH transaction from request to settlement. It carries the bank account and check data
 * sent, the payer's name and address, and the response codes and messages returned. It also holds
 * funding and status fields, store, batch and terminal ids, sale, void and refund flags, recurring
 * links and the tax breakdown. It owns a collection of linked MobilePaymentDetail records, which
 * the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH transaction info.
    /// </summary>
    public class ACHTransactionsInfo
    {
        /// <summary>
        /// Starts MobilePaymentDetails as an empty HashSet, so callers can add to it or enumerate
        /// it without a null check; adding the same instance twice keeps only one copy.
        /// </summary>
        public ACHTransactionsInfo()
        {
            this.MobilePaymentDetails = new HashSet<MobilePaymentDetail>();
        }

        public long ID { get; set; }

        public string RequestID { get; set; }

        public string MerchantID { get; set; }

        public string AccType { get; set; }

        public string AccNum { get; set; }

        public string CheckNum { get; set; }

        public string Identifier { get; set; }

        public string RoutingNumber { get; set; }

        /// <summary>
        /// The amount is kept as text here, while TotalAmount and the tax fields are decimals;
        /// nothing here keeps the two in step.
        /// </summary>
        public string CheckAmt { get; set; }

        public string ComapanyName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string Zip { get; set; }

        public string State { get; set; }

        public string Phone { get; set; }

        public string ResultCode { get; set; }

        public string ResponseType { get; set; }

        public string TypeCode { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public DateTime? DatetimeStamp { get; set; }

        public int? UserID { get; set; }

        public string ACHStatus { get; set; }

        public string Reason { get; set; }

        public string FundingStatus { get; set; }

        public long? StoreId { get; set; }

        public string StoreKey { get; set; }

        public int? EntityId { get; set; }

        public long? LocationId { get; set; }

        public string PaymentOrigin { get; set; }

        public string OperationType { get; set; }

        public string ReferenceNumber { get; set; }

        public string ResponseMessage { get; set; }

        public string OriginatedAs { get; set; }

        public string TransactionNumber { get; set; }

        public string RefundReferenceNumber { get; set; }

        /// <summary>
        /// IsSale, IsVoid and IsRefund are three separate flags, so nothing here stops more than
        /// one being true at once.
        /// </summary>
        public bool IsSale { get; set; }

        public bool IsVoid { get; set; }

        public bool IsRefund { get; set; }

        public string Email { get; set; }

        public int? BatchNo { get; set; }

        public DateTime? BatchDate { get; set; }

        public string TerminalId { get; set; }

        public string IndustryType { get; set; }

        public bool? IsRecurring { get; set; }

        public long? RecurringId { get; set; }

        public DateTime? ACHResponseDate { get; set; }

        /// <summary>
        /// The non-nullable decimal amounts default to 0, so a row with no tax set reads as 0
        /// rather than null.
        /// </summary>
        public decimal SalesTax { get; set; }

        public decimal MuncipalTax { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal ReducedStateTax { get; set; }

        public decimal FoodAmount { get; set; }

        public string ControlNumber { get; set; }

        public int GiactId { get; set; }

        public DateTime? LastDisputedDate { get; set; }

        public int RepresentNumber { get; set; }

        public string DeviceType { get; set; }

        public string ReasonMsg { get; set; }

        public string StatusCode { get; set; }

        public DateTime? UTCTransactionDateTime { get; set; }

        public int EmployeeId { get; set; }

        public bool? IsMerchantId { get; set; }

        public string MerchantName { get; set; }

        public string MerchantNumber { get; set; }

        public decimal? CustomTax { get; set; }

        /// <summary>
        /// Virtual, so a subclass may override it; assigning null here would replace the empty set
        /// the constructor made.
        /// </summary>
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetails { get; set; }
    }
}

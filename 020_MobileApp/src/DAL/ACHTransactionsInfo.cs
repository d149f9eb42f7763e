/*
 * Records one ACH transaction: request and account data, payer details, processor response fields,
 * sale, void and refund flags, batch and recurring links, a tax breakdown and merchant info. The
 * constructor seeds the MobilePaymentDetail collection so callers can add items without a null
 * check. Every other member is a plain property. Amounts are split across types: CheckAmt is a
 * string, while TotalAmount and the tax fields are decimals, so the code that writes this record
 * must keep them consistent.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;

    public class ACHTransactionsInfo
    {
        /// <summary>
        /// CA2214 is suppressed because assigning the virtual collection property in the
        /// constructor calls an overridable setter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ACHTransactionsInfo()
        {
            // Starts with an empty HashSet, so MobilePaymentDetail is never null on a new instance
            // unless a caller replaces it.
            this.MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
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
        /// CheckAmt is stored as text, so any arithmetic on it needs parsing first.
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
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
        public Nullable<int> UserID { get; set; }
        public string ACHStatus { get; set; }
        public string Reason { get; set; }
        public string FundingStatus { get; set; }
        public Nullable<long> StoreId { get; set; }
        public string StoreKey { get; set; }
        public Nullable<int> EntityId { get; set; }
        public Nullable<long> LocationId { get; set; }
        public string PaymentOrigin { get; set; }
        public string OperationType { get; set; }
        public string ReferenceNumber { get; set; }
        public string ResponseMessage { get; set; }
        public string OriginatedAs { get; set; }
        public string TransactionNumber { get; set; }
        public string RefundReferenceNumber { get; set; }
        /// <summary>
        /// IsSale, IsVoid and IsRefund are separate bools, and nothing here stops more than one of
        /// them from being true.
        /// </summary>
        public bool IsSale { get; set; }
        public bool IsVoid { get; set; }
        public bool IsRefund { get; set; }
        public string Email { get; set; }
        public Nullable<int> BatchNo { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public string TerminalId { get; set; }
        public string IndustryType { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public Nullable<long> RecurringId { get; set; }
        public Nullable<System.DateTime> ACHResponseDate { get; set; }
        /// <summary>
        /// The decimal tax and amount fields default to 0, not null, so an unset tax reads as zero.
        /// </summary>
        public decimal SalesTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodAmount { get; set; }
        public string ControlNumber { get; set; }
        public int GiactId { get; set; }
        public Nullable<System.DateTime> LastDisputedDate { get; set; }
        public int RepresentNumber { get; set; }
        public string DeviceType { get; set; }
        public string ReasonMsg { get; set; }
        public string StatusCode { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public int EmployeeId { get; set; }
        public Nullable<bool> IsMerchantId { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public Nullable<decimal> CustomTax { get; set; }

        /// <summary>
        /// CA2227 is suppressed so the collection keeps a public setter, which lets callers replace
        /// it as a whole.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    }
}

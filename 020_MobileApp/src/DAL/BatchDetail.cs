/*
 * Holds one batch record: its sale, refund and total amounts, review and payout flags, merchant
 * contact and bank fields, and the transaction details that belong to it. The constructor seeds
 * the BatchTransactionDetail collection, so callers can add items at once. Each detail refers to a
 * single BatchDetail through its own reference property.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class BatchDetail
    {
        /// <summary>
        /// The constructor assigns a virtual property. A subclass override of that setter would run
        /// before the subclass's own constructor body, which is the case CA2214 warns about.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BatchDetail()
        {
            // Starting with an empty HashSet gives a new batch a Count of 0 instead of null, and
            // the same instance added twice is stored once.
            this.BatchTransactionDetail = new HashSet<BatchTransactionDetail>();
        }
    
        public int ID { get; set; }
        public int UserID { get; set; }
        public long BatchID { get; set; }
        public int IndustryID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// SaleAmount, RefundAmount and TotalAmount are nullable, so an unset amount is null rather
        /// than 0. Code that sums them must choose how to treat null, for example
        /// GetValueOrDefault(), which turns null into 0m.
        /// </summary>
        public Nullable<decimal> SaleAmount { get; set; }
        public Nullable<decimal> RefundAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        /// <summary>
        /// IsVerify and IsPayOut are plain bools that start false. The Nullable&lt;bool&gt; flags
        /// further down can also be null, a third state apart from true and false.
        /// </summary>
        public bool IsVerify { get; set; }
        public bool IsPayOut { get; set; }
        public string ApprovalRemarks { get; set; }
        public System.DateTime BatchDateTime { get; set; }
        public Nullable<int> AuthBy { get; set; }
        public Nullable<System.DateTime> Auth_on { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public bool IsChargeback { get; set; }
        public string PhoneNumber { get; set; }
        public string SE_Number { get; set; }
        public string Zendesk_TicketID { get; set; }
        public string EmailID { get; set; }
        public string Source_BatchID { get; set; }
        public string OwnerName { get; set; }
        public Nullable<System.DateTime> Merchant_ApprovalDate { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Account_Number { get; set; }
        public string Routing_Number { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string BankName { get; set; }
        public string Country { get; set; }
        public Nullable<bool> IsWorked { get; set; }
        public Nullable<System.DateTime> WorkedOn { get; set; }
        public Nullable<int> WorkedBy { get; set; }
        public Nullable<System.DateTime> ZendeskModifiedOn { get; set; }
        public string HierarchyID { get; set; }
        public string MerchantIDExt { get; set; }
        public Nullable<bool> IsRejected { get; set; }
        public Nullable<bool> IsPartialApprove { get; set; }
        public string DefaultPaymentMode { get; set; }
        public Nullable<bool> IsChargeMonthendFee { get; set; }
        public string BatchPaymentMode { get; set; }
        public Nullable<bool> IsHappyMoney { get; set; }
        public Nullable<bool> IsPayoutFailed { get; set; }
        public Nullable<bool> IsFinixPayment { get; set; }
        public Nullable<bool> IsFirstActive { get; set; }
        public Nullable<decimal> NSFAmount { get; set; }
        public Nullable<bool> IsNSF { get; set; }
        public Nullable<long> DuplicateBatch { get; set; }
        public Nullable<bool> Isduplicate { get; set; }
        public Nullable<bool> IsFeesCalculated { get; set; }
        public string IPAddress { get; set; }
    
        /// <summary>
        /// The setter is public, so the whole collection can be replaced or set to null, and
        /// calling Add after a null assignment throws NullReferenceException.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<BatchTransactionDetail> BatchTransactionDetail { get; set; }
    }
}

/*
 * A partial class with properties only for one batch row: batch totals, verification and payout
 * flags, merchant contact and address, and bank and card payout details.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class VBatchDetail
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public long BatchID { get; set; }
        public int MCCCode { get; set; }
        public string IndustryType { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// The sale, refund and total amounts are nullable decimals, so null means no value rather
        /// than zero. Nothing here ties the three together.
        /// </summary>
        public Nullable<decimal> SaleAmount { get; set; }
        public Nullable<decimal> RefundAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public bool IsVerify { get; set; }
        public bool IsPayOut { get; set; }
        public string ApprovalRemarks { get; set; }
        public System.DateTime BatchDateTime { get; set; }
        public Nullable<int> AuthBy { get; set; }
        public Nullable<System.DateTime> Auth_on { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// ModifiedBy is a nullable date-time while CreatedBy is a string, so one cannot be copied
        /// into the other directly.
        /// </summary>
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public bool IsChargeback { get; set; }
        public string PhoneNumber { get; set; }
        public string SE_Number { get; set; }
        public string Zendesk_TicketID { get; set; }
        public string EmailID { get; set; }
        public string ownername { get; set; }
        public Nullable<System.DateTime> Merchant_ApprovalDate { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Zipcode { get; set; }
        /// <summary>
        /// Account, routing and card numbers are strings, which keeps any leading zeros.
        /// </summary>
        public string Account_Number { get; set; }
        public string Routing_Number { get; set; }
        public string BankName { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// The nullable flags from here down can be null as well as true or false, unlike IsVerify
        /// and IsPayOut above.
        /// </summary>
        public Nullable<bool> IsWorked { get; set; }
        public Nullable<System.DateTime> ZendeskModifiedOn { get; set; }
        public string HierarchyID { get; set; }
        public Nullable<bool> IsPartialApprove { get; set; }
        public string DefaultPaymentMode { get; set; }
        public Nullable<bool> ischargemonthendfee { get; set; }
    }
}

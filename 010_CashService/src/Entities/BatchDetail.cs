/*
 * Represents one batch for a merchant terminal: amounts, approval and payout state, merchant
 * contact and bank details, and workflow flags. Its transactions sit in the BatchTransactionDetail
 * collection. The constructor fills that collection with an empty HashSet, so code can add to it
 * without a null check. Many flags are bool?, which gives three states: true, false and not set.
 * BatchID is a long and is separate from the int ID key.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public class BatchDetail
    {
        public BatchDetail()
        {
            this.BatchTransactionDetail = new HashSet<BatchTransactionDetail>();
        }

        public int ID { get; set; }
        public int UserID { get; set; }
        public long BatchID { get; set; }
        public int IndustryID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Sale, refund and total amounts are nullable and stored independently; nothing here
        /// computes TotalAmount from the other two.
        /// </summary>
        public Nullable<decimal> SaleAmount { get; set; }
        public Nullable<decimal> RefundAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        /// <summary>
        /// IsVerify and IsPayOut are plain bools, so a new instance starts with both false.
        /// </summary>
        public bool IsVerify { get; set; }
        public bool IsPayOut { get; set; }
        public string ApprovalRemarks { get; set; }
        /// <summary>
        /// BatchDateTime and CreatedDate are non-nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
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
        /// <summary>
        /// NSFAmount and IsNSF are independent; setting one does not change the other.
        /// </summary>
        public Nullable<decimal> NSFAmount { get; set; }
        public Nullable<bool> IsNSF { get; set; }
    
        /// <summary>
        /// Declared virtual so a derived type can override access to the transaction collection.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<BatchTransactionDetail> BatchTransactionDetail { get; set; }
    }
}

/*
 * Holds one batch for a merchant and terminal, with sale, refund and total amounts, status flags,
 * merchant contact and bank details, and six child collections. The constructor creates an empty
 * HashSet for each collection so children can be added without null checks. UserID, BatchID,
 * IndustryID, BatchDateTime and CreatedDate are non-nullable and default to zero or
 * DateTime.MinValue when unset. The nullable flags can tell an unset value apart from false.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class BatchDetail
    {
        /// <summary>
        /// Because every collection is created here, a new BatchDetail never exposes a null child
        /// collection unless a caller later assigns null through a setter.
        /// </summary>
        public BatchDetail()
        {
            this.BatchTransactionDetails = new HashSet<BatchTransactionDetail>();
            this.PaymentInstruments = new HashSet<PaymentInstrument>();
            this.ProvisionRecipientAccounts = new HashSet<ProvisionRecipientAccount>();
            this.Recipientidentities = new HashSet<Recipientidentity>();
            this.SendPayouts = new HashSet<SendPayout>();
            this.VerifyPaymentCards = new HashSet<VerifyPaymentCard>();
        }

        public int ID { get; set; }
        public int UserID { get; set; }
        public long BatchID { get; set; }
        public int IndustryID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public Nullable<decimal> SaleAmount { get; set; }
        public Nullable<decimal> RefundAmount { get; set; }
        /// <summary>
        /// TotalAmount is stored alongside SaleAmount and RefundAmount; nothing in this class
        /// computes it or checks it against them.
        /// </summary>
        public Nullable<decimal> TotalAmount { get; set; }
        /// <summary>
        /// IsVerify, IsPayOut and IsChargeback are plain bools that start as false, while the flags
        /// declared later are nullable and start as null.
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
        /// <summary>
        /// Account, routing and card numbers are held as plain strings with no formatting or length
        /// rules applied here.
        /// </summary>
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
        /// NSFAmount and IsNSF are independent nullable fields, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public Nullable<decimal> NSFAmount { get; set; }
        public Nullable<bool> IsNSF { get; set; }

        /// <summary>
        /// The collection setters are public, so a caller can replace a collection with any
        /// ICollection or with null, and it need not be a HashSet.
        /// </summary>
        public virtual ICollection<BatchTransactionDetail> BatchTransactionDetails { get; set; }
        public virtual ICollection<PaymentInstrument> PaymentInstruments { get; set; }
        public virtual ICollection<ProvisionRecipientAccount> ProvisionRecipientAccounts { get; set; }
        public virtual ICollection<Recipientidentity> Recipientidentities { get; set; }
        public virtual ICollection<SendPayout> SendPayouts { get; set; }
        public virtual ICollection<VerifyPaymentCard> VerifyPaymentCards { get; set; }
    }
}

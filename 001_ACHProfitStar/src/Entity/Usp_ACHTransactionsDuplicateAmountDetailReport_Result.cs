/*
 * Holds one detail row with no behaviour. It pairs a transaction's entry date, merchant, account
 * type, status and total with a user's name and contact fields, plus location, reference, refund
 * and device details.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class Usp_ACHTransactionsDuplicateAmountDetailReport_Result
    {
        public Nullable<System.DateTime> EntryDate { get; set; }
        public string MerchantID { get; set; }
        public string Acctype { get; set; }
        public string ACHStatus { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<int> UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public Nullable<int> EntityId { get; set; }
        /// <summary>
        /// LocationId is a long here while tblAchProfitStarReport uses a nullable int, so copying
        /// between them needs a narrowing cast.
        /// </summary>
        public Nullable<long> LocationId { get; set; }
        public string OperationType { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        public bool IsRefund { get; set; }
        public string Email { get; set; }
        public string IndustryType { get; set; }
        public string OriginatedAs { get; set; }
        public string DeviceType { get; set; }
    }
}

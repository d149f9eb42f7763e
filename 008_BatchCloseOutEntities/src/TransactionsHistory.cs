/*
 * Holds one history row of a merchant's account, identity and amount details, with a nullable
 * batch number, amount and modify date.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TransactionsHistory
    {
        public int Id { get; set; }
        public Nullable<int> BatchNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string Email { get; set; }
        public string PhoneNo { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public string GovermentDocumentVerified { get; set; }
        public string NationalId { get; set; }
        public string NationalIdType { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string status { get; set; }
        public string ModifyBy { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public string StatusId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreateDate is required while ModifyDate is nullable, so a row can carry null there. An
        /// unset CreateDate reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime CreateDate { get; set; }
    }
}

/*
 * A partial class for one merchant's funding setup: payout bank or card details, contact fields,
 * auto host settings and the last close out.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class usp_GetInstantFundingDetails_Result
    {
        public long MPMID { get; set; }
        /// <summary>
        /// MerchantId is a long here, while CreditMerchantId below and the merchant ids in other
        /// entities are strings.
        /// </summary>
        public long MerchantId { get; set; }
        public Nullable<int> UserID { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string TimeZone { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public string MPMStatus { get; set; }
        public string DefaultPaymentType { get; set; }
        public Nullable<long> MBIID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public string MerchantIdExt { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
        public string CreditMerchantId { get; set; }
        /// <summary>
        /// isAutoHost and AutoHostTime are each nullable, so either one can be missing on its own.
        /// </summary>
        public Nullable<bool> isAutoHost { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public long BatchId { get; set; }
        /// <summary>
        /// LastCloseOut is non-nullable, while LastCloseOutAmount is nullable.
        /// </summary>
        public System.DateTime LastCloseOut { get; set; }
        public Nullable<decimal> LastCloseOutAmount { get; set; }
    }
}

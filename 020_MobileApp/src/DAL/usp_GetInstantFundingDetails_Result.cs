/*
 * Holds one instant-funding row: merchant identity, bank routing and account numbers, push-to-card
 * details and contact data as plain auto-properties. MPMID is a non-nullable long, and MBIID is
 * long?.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetInstantFundingDetails_Result
    {
        public long MPMID { get; set; }
        /// <summary>
        /// MerchantId is a non-nullable long here but a string in the other result classes. It must
        /// be converted with ToString or parsed with long.TryParse when the two are compared.
        /// </summary>
        public long MerchantId { get; set; }
        public Nullable<int> UserID { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public string MPMStatus { get; set; }
        public Nullable<long> MBIID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public string MerchantIdExt { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
        public string CreditMerchantId { get; set; }
    }
}

/*
 * Flat record of a merchant's contact details, two addresses, signature values, status and request
 * origin, with no behaviour.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetMerchantDetails_Result
    {
        public long MerchantId { get; set; }
        public string EmailAddress { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string Region { get; set; }
        public string ApplicationID { get; set; }
        public string MerchantSURINumber { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        /// <summary>
        /// The M_ properties form a second address that is independent of Street/City/State/ZIP.
        /// Nothing here keeps the two in step.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public string MerchantSign { get; set; }
        public string MerchantInitialSign { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        /// <summary>
        /// IsSales and Timestamp are nullable, so readers must handle null separately from false or
        /// 0.
        /// </summary>
        public Nullable<bool> IsSales { get; set; }
        public string IPAddress { get; set; }
        public Nullable<long> Timestamp { get; set; }
    }
}

/*
 * Holds one merchant's application details as a flat row. It covers ids, contact numbers, two
 * street addresses, outlet and entity choices, signatures, status, business process flags and an
 * ownership image. It has no methods. MerchantId and IsUSBased are the only non-nullable values,
 * so every other flag and count can be left null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetMerchantDetails_Result
    {
        public string Ext_MerchantId { get; set; }
        public long MerchantId { get; set; }
        public string EmailAddress { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public string Region { get; set; }
        public string ApplicationID { get; set; }
        public string MerchantSURINumber { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        /// <summary>
        /// The M_-prefixed street, city, state and ZIP form a second address kept apart from
        /// Street, City, State and ZIP.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public Nullable<bool> IsBusiness { get; set; }
        public Nullable<int> NumberOfOutlet { get; set; }
        public Nullable<bool> IsSingleLegelEntityForAllLocation { get; set; }
        public Nullable<bool> IsDepositedSameAccount { get; set; }
        public string MerchantSign { get; set; }
        public string MerchantInitialSign { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public Nullable<bool> IsSales { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// Timestamp is a nullable long while CreatedDate is a string, so the two times are stored
        /// in different forms.
        /// </summary>
        public Nullable<long> Timestamp { get; set; }
        public Nullable<bool> IsNewMerchantBusinessProcess { get; set; }
        public Nullable<bool> IsUnder45TransBusinessProcess { get; set; }
        public Nullable<bool> IsAbove45TransBusinessProcess { get; set; }
        public string AverageTransactionSize { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public string CreatedDate { get; set; }
        public bool IsUSBased { get; set; }
        public string OwnershipImage { get; set; }
    }
}

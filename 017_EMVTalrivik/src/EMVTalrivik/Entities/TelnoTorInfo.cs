/*
 * Merchant identity and location data tied to a UserID: tax id, name, city, state and zip, several
 * merchant and seller identifiers, and an optional creation stamp.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TelnoTorInfo
    {
        public string MerchantTaxID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantState { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_SE_Number { get; set; }
        public string MerchantZip { get; set; }
        /// <summary>
        /// Non-nullable int, so every row has a value, and that value is 0 if it was never set.
        /// </summary>
        public int UserID { get; set; }
        public string ControlNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerchantNumber { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        /// CreatedBy is a nullable int here, while User and UserFirstdata keep CreatedBy as text.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
    }
}

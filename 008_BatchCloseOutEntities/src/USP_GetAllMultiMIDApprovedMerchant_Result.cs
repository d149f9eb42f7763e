/*
 * Holds one approved merchant record with exactly the same members and types as
 * USP_GetAllApprovedMerchant_Result. It is a separate class with no shared base, so one cannot be
 * passed where the other is expected without copying each property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_GetAllMultiMIDApprovedMerchant_Result
    {
        public bool IsPushToCard { get; set; }
        /// <summary>
        /// ID and PrincipalId are longs that default to 0, so a zero value may simply mean the
        /// member was never set.
        /// </summary>
        public long ID { get; set; }
        public string CreditTerminalID { get; set; }
        public string CreditMerchantID { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// CreatedDate is the only nullable value member. IsPushToCard, IsUSBased and
        /// CurrentLocationNumber default to false, false and 0.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public int CurrentLocationNumber { get; set; }
        public string Legal_Name { get; set; }
        public string DBA_Name { get; set; }
        public string Buss_Address1 { get; set; }
        public string Buss_Address2 { get; set; }
        public string Buss_City { get; set; }
        public string Buss_State { get; set; }
        public string Buss_Zip { get; set; }
        public string Buss_Country { get; set; }
        public string Contact_Fax { get; set; }
        public string SIC_Code { get; set; }
        public string AR_Address1 { get; set; }
        public string AR_Address2 { get; set; }
        public string AR_City { get; set; }
        public string AR_State { get; set; }
        public string AR_Zip { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string Title { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// SSN, DOB and TaxID are held as plain strings with no format enforced by this class.
        /// </summary>
        public string SSN { get; set; }
        public string DOB { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string TaxID { get; set; }
        public long PrincipalId { get; set; }
        public bool IsUSBased { get; set; }
    }
}

/*
 * Holds one merchant application as mostly free-text fields for business and remittance addresses,
 * contact, tax, bank and signer details, tied to a merchant by MerchantID and to any number of
 * principals. The constructor starts PrincipalInfoes as an empty set, so code can add principals
 * to a new instance without a null check. Almost every value is a string, including dates, scores
 * and counts such as Number_Of_Outlets, so callers must parse them before using them as numbers or
 * dates.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class ApplicationInfo
    {
        public ApplicationInfo()
        {
            // A HashSet keeps one entry per object, so adding the same PrincipalInfo instance
            // twice leaves a single entry.
            this.PrincipalInfoes = new HashSet<PrincipalInfo>();
        }
    
        public long ID { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance reads 0 here until a merchant id is assigned.
        /// </summary>
        public long MerchantID { get; set; }
        public string XMLSeqid { get; set; }
        public string Ext_Merchant_ID { get; set; }
        public string Operating_Type { get; set; }
        public string Source_System { get; set; }
        public string Platform { get; set; }
        public string UID { get; set; }
        public string Bank_Code { get; set; }
        public string DBA_Name { get; set; }
        public string Legal_Name { get; set; }
        public string Credit_Score { get; set; }
        public string Number_Of_Outlets { get; set; }
        public string Buss_Address1 { get; set; }
        public string Buss_Address2 { get; set; }
        public string Buss_Address3 { get; set; }
        public string Buss_City { get; set; }
        public string Buss_State { get; set; }
        public string Buss_Zip { get; set; }
        public string Buss_Country { get; set; }
        public string Buss_Phone { get; set; }
        public string Contact_Name { get; set; }
        public string Contact_Phone { get; set; }
        public string Contact_Fax { get; set; }
        public string SIC_Code { get; set; }
        public string FED_TAX_ID { get; set; }
        public string Bank_Nbr { get; set; }
        public string Account_Nbr { get; set; }
        public string Buss_Type { get; set; }
        /// <summary>
        /// The start date is plain text, so no date format is enforced by this class.
        /// </summary>
        public string Buss_Start_Date { get; set; }
        public string AR_Name { get; set; }
        public string AR_Address1 { get; set; }
        public string AR_Address2 { get; set; }
        public string AR_Address3 { get; set; }
        public string AR_City { get; set; }
        public string AR_State { get; set; }
        public string AR_Zip { get; set; }
        public string AR_Attention { get; set; }
        public string Rep_ID { get; set; }
        public string Signer_Name { get; set; }
        public string Bank_Marker { get; set; }
        public string Buss_Emailaddress { get; set; }
        public string Signer_Phone { get; set; }
        public string Sysprin { get; set; }
        /// <summary>
        /// Nullable, so null (no location) stays distinct from location 0.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public string FDGL_XMLFileName { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when nothing has been stored.
        /// </summary>
        public Nullable<bool> IsFDGLApproved { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual ICollection<PrincipalInfo> PrincipalInfoes { get; set; }
    }
}

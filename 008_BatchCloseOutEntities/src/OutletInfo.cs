namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class OutletInfo
    {
        /// <summary>
        /// The constructor fills AssetInfoes with an empty HashSet, so a new outlet can take assets
        /// without a null check. The set uses AssetInfo's default equality, which is by reference
        /// unless Equals is overridden, so adding the same object twice keeps a single entry.
        /// </summary>
        public OutletInfo()
        {
            this.AssetInfoes = new HashSet<AssetInfo>();
        }
    
        public long ID { get; set; }
        public long MerchantID { get; set; }
        /// <summary>
        /// FDGLID is a required long, so an outlet built in code holds 0 until it is set.
        /// </summary>
        public long FDGLID { get; set; }
        public string Ext_Merchant_ID { get; set; }
        public string Chain_Chn { get; set; }
        public string DBA_Name { get; set; }
        public string Legal_Name { get; set; }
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
        public string AR_Name { get; set; }
        public string AR_Address1 { get; set; }
        public string AR_Address2 { get; set; }
        public string AR_Address3 { get; set; }
        public string AR_City { get; set; }
        public string AR_State { get; set; }
        public string AR_Zip { get; set; }
        public string Bank_Nbr { get; set; }
        public string Account_Nbr { get; set; }
        public string SIC_Code { get; set; }
        public string Prior_Lease_Nbr { get; set; }
    
        public virtual ICollection<AssetInfo> AssetInfoes { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}

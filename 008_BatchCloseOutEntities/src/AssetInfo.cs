/*
 * Describes one piece of equipment at a merchant's outlet: identifiers, old and new serial
 * numbers, lease amount and term, deployment date, and payment and rate options, linked to both
 * MerchantBasicInformation and OutletInfo. MerchantID and OutletID are non-nullable, so a new
 * instance reads 0 for both until they are set.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AssetInfo
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public long OutletID { get; set; }
        public string Equip_Type { get; set; }
        public string Manufacturer { get; set; }
        public string Equip_Code { get; set; }
        public string Vendor_Order_No { get; set; }
        public string Terminal_ID { get; set; }
        /// <summary>
        /// Lease amount and term are nullable, so an item without lease data can leave both null
        /// rather than 0.
        /// </summary>
        public Nullable<decimal> Lease_Amt { get; set; }
        public Nullable<int> Lease_Term { get; set; }
        public string Old_Serial_Nbr { get; set; }
        public string Serial_Nbr { get; set; }
        public Nullable<System.DateTime> Deploy_Date { get; set; }
        public string Asset_Rep_Id { get; set; }
        public string Var_Payment_Type { get; set; }
        /// <summary>
        /// Payment months and step-up rate are strings, so numeric values here need parsing before
        /// use.
        /// </summary>
        public string Var_Payment_Months { get; set; }
        public string Stepup_Rate_Type { get; set; }
        public string Stepup_Rate { get; set; }
        public string Bundle_Indicator { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<long> EquipmentID { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual OutletInfo OutletInfo { get; set; }
    }
}

/*
 * Describes one piece of equipment placed at a merchant outlet: equipment identity, lease terms,
 * serial numbers, deployment date and payment options. MerchantID and OutletID are long keys.
 * MerchantBasicInformation is a navigation property declared virtual, so a derived type can
 * override it.
 */
namespace CashService.Entities
{
    using System;
    
    public class AssetInfo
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
        /// Lease amount and term are nullable, so a record without a lease carries null here rather
        /// than zero.
        /// </summary>
        public Nullable<decimal> Lease_Amt { get; set; }
        public Nullable<int> Lease_Term { get; set; }
        public string Old_Serial_Nbr { get; set; }
        public string Serial_Nbr { get; set; }
        public Nullable<System.DateTime> Deploy_Date { get; set; }
        public string Asset_Rep_Id { get; set; }
        public string Var_Payment_Type { get; set; }
        /// <summary>
        /// Payment months and step-up rate are strings, so any arithmetic on them needs parsing
        /// first.
        /// </summary>
        public string Var_Payment_Months { get; set; }
        public string Stepup_Rate_Type { get; set; }
        public string Stepup_Rate { get; set; }
        public string Bundle_Indicator { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<long> EquipmentID { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}

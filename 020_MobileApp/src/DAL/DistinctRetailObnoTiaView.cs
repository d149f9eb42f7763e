/*
 * Row of the retail merchant view, holding the same columns and types as
 * DistinctRestaurantObnoTiaView but in a different order. The two are separate types, so code that
 * handles both has to map each property by name, because a mapping by position would put values in
 * the wrong fields.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class DistinctRetailObnoTiaView
    {
        public string MerchantTaxID { get; set; }
        public string MerchantNumber { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantZip { get; set; }
        public string InstitutionNumber { get; set; }
        public string ControlNumber { get; set; }
        /// <summary>
        /// ObnoTiaId sits mid-list here but is the same column as in the restaurant view.
        /// </summary>
        public int ObnoTiaId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        /// <summary>
        /// MerchantTypeId comes before the amount and format fields here, while the restaurant view
        /// puts it last.
        /// </summary>
        public Nullable<int> MerchantTypeId { get; set; }
        public decimal ELVIBEXDirectTransactionAmount { get; set; }
        public string FormatCode { get; set; }
        public string ELVIBEX_Terminal_ID { get; set; }
        /// <summary>
        /// rn is a nullable long in both views.
        /// </summary>
        public Nullable<long> rn { get; set; }
    }
}

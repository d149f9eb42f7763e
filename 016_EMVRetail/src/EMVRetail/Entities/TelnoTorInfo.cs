/*
 * Row of TelnoTorInfo that holds one UserID's merchant identity (tax id, number, name and address
 * parts) together with that merchant's ELVIBEX settings.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TelnoTorInfo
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
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        /// <summary>
        /// Among the ELVIBEX fields, the processor and OptBlue flags are non-nullable bools; the
        /// codes, region, seller and terminal ids beside them are strings.
        /// </summary>
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        /// <summary>
        /// ELVIBEXDirectTransactionAmount is a non-nullable decimal, so a NULL in its column stops
        /// the row from loading.
        /// </summary>
        public decimal ELVIBEXDirectTransactionAmount { get; set; }
        public string FormatCode { get; set; }
        public string ELVIBEX_Terminal_ID { get; set; }
    }
}

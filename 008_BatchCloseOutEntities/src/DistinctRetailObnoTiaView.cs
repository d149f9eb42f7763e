using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
	public partial class DistinctRetailObnoTiaView
	{
        /// <summary>
        ///  Sets/gets the MerchantTaxID  
        /// </summary> 
        public string MerchantTaxID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantNumber  
        /// </summary> 
        public string MerchantNumber { get; set; }

        /// <summary>
        ///  Sets/gets the UserID  
        /// </summary> 
        public int UserID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantName  
        /// </summary> 
        public string MerchantName { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantState  
        /// </summary> 
        public string MerchantState { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantCity  
        /// </summary> 
        public string MerchantCity { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantZip  
        /// </summary> 
        public string MerchantZip { get; set; }

        /// <summary>
        ///  Sets/gets the InstitutionNumber  
        /// </summary> 
        public string InstitutionNumber { get; set; }

        /// <summary>
        ///  Sets/gets the ControlNumber  
        /// </summary> 
        public string ControlNumber { get; set; }

        /// <summary>
        ///  Sets/gets the ObnoTiaId  
        /// </summary> 
        public int ObnoTiaId { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedBy  
        /// </summary> 
        public string CreatedBy { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEXMerchantCategoryCode  
        /// </summary> 
        public string ELVIBEXMerchantCategoryCode { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEXMerchantCategoryIndustry  
        /// </summary> 
        public string ELVIBEXMerchantCategoryIndustry { get; set; }

        /// <summary>
        ///  Sets/gets the Is_ELVIBEX_Processor  
        /// </summary> 
        public bool Is_ELVIBEX_Processor { get; set; }

        /// <summary>
        ///  Sets/gets the Merchant_SE_Number  
        /// </summary> 
        public string Merchant_SE_Number { get; set; }

        /// <summary>
        ///  Sets/gets the Is_ELVIBEX_OptBlue  
        /// </summary> 
        public bool Is_ELVIBEX_OptBlue { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEX_OptBlue_Region  
        /// </summary> 
        public string ELVIBEX_OptBlue_Region { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEX_Seller_ID  
        /// </summary> 
        public string ELVIBEX_Seller_ID { get; set; }

        /// <summary>
        ///  Sets/gets the Merchant_Industry_SE_Number  
        /// </summary> 
        public string Merchant_Industry_SE_Number { get; set; }

        /// <summary>
        ///  Sets/gets the PFAC_MID  
        /// </summary> 
        public string PFAC_MID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantTypeId  
        /// </summary> 
        public Nullable<int> MerchantTypeId { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEXDirectTransactionAmount  
        /// </summary> 
        public decimal ELVIBEXDirectTransactionAmount { get; set; }

        /// <summary>
        ///  Sets/gets the FormatCode  
        /// </summary> 
        public string FormatCode { get; set; }

        /// <summary>
        ///  Sets/gets the ELVIBEX_Terminal_ID  
        /// </summary> 
        public string ELVIBEX_Terminal_ID { get; set; }

        /// <summary>
        ///  Sets/gets the rn  
        /// </summary> 
        public Nullable<long> rn { get; set; }
    }
}

namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_Result
    {
        /// <summary>
        /// MerchantTypeId is nullable here, unlike the ELVIBEX and ELVIBEX1 rows.
        /// </summary>
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        public string SellerID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string merchantcity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// This column replaces merchantid from the ELVIBEX1 row; code reading merchantid gets nothing
        /// from this type.
        /// </summary>
        public string Merchant_Industry_SE_Number { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        /// <summary>
        /// Card expiry is kept as a string with no format enforced here.
        /// </summary>
        public string CardExpiryDate { get; set; }
    }
}

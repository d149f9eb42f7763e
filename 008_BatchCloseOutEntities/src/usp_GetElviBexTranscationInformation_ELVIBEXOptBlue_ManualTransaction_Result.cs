using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Result row of the OptBlue manual-transaction Elvibex query.
    /// </summary>
    public class usp_GetElviBexTranscationInformation_ELVIBEXOptBlue_ManualTransaction_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        /// <summary>
        /// Nullable here, unlike the ELVIBEX1 result, so the two types cannot be mapped field for
        /// field without a null check.
        /// </summary>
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
        /// Carries the SE number column where the ELVIBEX1 result has merchantid.
        /// </summary>
        public string Merchant_Industry_SE_Number { get; set; }
        /// <summary>
        /// Nullable double amount, as in the other Elvibex results.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}

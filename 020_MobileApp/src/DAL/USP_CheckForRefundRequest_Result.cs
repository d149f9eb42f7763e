/*
 * Carries one row of transaction data for a refund check: the transaction and its system trace,
 * the merchant's terminal, seller, category code and address, and the card account, expiry and
 * Posdata values, as plain properties with no logic.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class USP_CheckForRefundRequest_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        public string SellerID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// SystemTrace and TransactionID are plain ints, so neither can be null, while
        /// TransactionAmount and MerchantTypeId are nullable and need a null check before
        /// arithmetic.
        /// </summary>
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
        public string Merchant_Industry_SE_Number { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}

/*
 * Carries one Elvibex transaction with its merchant's seller, category, address and location
 * fields, plus the card account number and POS data.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Result row of usp_GetElviBexTranscationInformation; lacks terminal id, phone and card expiry.
    /// </summary>
    public class usp_GetElviBexTranscationInformation_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        /// <summary>
        /// MerchantTypeId is a non-nullable int, so a missing value reads as 0.
        /// </summary>
        public int MerchantTypeId { get; set; }
        public string SellerID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string merchantcity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        /// <summary>
        /// DateLocalTransaction is a string here, while usp_GetAuthNumber_Result and
        /// USP_GetAuthorizedTransactionList_Result hold a DateTime? under the same name. Copying
        /// between them needs parsing or formatting.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string merchantid { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
    }
}

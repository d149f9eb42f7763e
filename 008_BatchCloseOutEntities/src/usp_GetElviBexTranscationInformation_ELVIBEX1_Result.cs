/*
 * Carries one Elvibex transaction with its merchant's seller, category, address, phone and
 * location fields, and the card's account number, expiry and POS data. The transaction date is the
 * string Date, kept beside the typed TransactionDateTime.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Result row of usp_GetElviBexTranscationInformation_ELVIBEX1 for one Elvibex transaction.
    /// </summary>
    public class usp_GetElviBexTranscationInformation_ELVIBEX1_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        /// <summary>
        /// MerchantTypeId, like SystemTrace and TransactionID, is a non-nullable int, so a missing
        /// value reads as 0.
        /// </summary>
        public int MerchantTypeId { get; set; }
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
        public string merchantid { get; set; }
        /// <summary>
        /// TransactionAmount is double?, so arithmetic needs a null check or GetValueOrDefault
        /// first.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}

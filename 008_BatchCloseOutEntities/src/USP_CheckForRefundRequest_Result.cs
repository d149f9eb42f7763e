/*
 * Holds the fields of one transaction together with its merchant's location, codes and
 * identifiers, as auto-properties with no logic.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_CheckForRefundRequest_Result
    {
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
        public string Merchant_Industry_SE_Number { get; set; }
        /// <summary>
        /// TransactionAmount may be null, while TransactionID, userid and SystemTrace are plain
        /// ints that read 0 when unset, so a 0 here cannot be told apart from a missing value.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}

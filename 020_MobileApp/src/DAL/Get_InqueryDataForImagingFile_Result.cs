/*
 * Carries one row of Get_InqueryDataForImagingFile. It has the same columns as the chargeback
 * result except four. CARDMEMBER_ACCOUNT_NUMBER, REFERENCE_NUMBER, INQUIRY_REASON_CODE and
 * DISPUTED_AMOUNT take the places of CM_ACCT_NUMB, CB_REFERENCE_CODE, CB_REAS_CODE and CB_AMOUNT.
 */
using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_InqueryDataForImagingFile_Result is the db model for Get_InqueryDataForImagingFile
    /// </summary>
    public class Get_InqueryDataForImagingFile_Result
    {
        public int TransactionID { get; set; }
        public string FullClaimDescription { get; set; }
        public string FullClaimDetail { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public string ResonForPartialCredit { get; set; }
        /// <summary>
        /// ChargeBackAmount is decimal? and TransactionAmount is double?, so combining them needs
        /// an explicit cast.
        /// </summary>
        public Nullable<decimal> ChargeBackAmount { get; set; }
        public string IsClaim { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string CARDMEMBER_ACCOUNT_NUMBER { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string INQUIRY_REASON_CODE { get; set; }
        public string CASE_TYPE { get; set; }
        /// <summary>
        /// DISPUTED_AMOUNT is text and must be parsed before it can be compared with the numeric
        /// amounts.
        /// </summary>
        public string DISPUTED_AMOUNT { get; set; }
        public string SELLER_ID { get; set; }
    }
}

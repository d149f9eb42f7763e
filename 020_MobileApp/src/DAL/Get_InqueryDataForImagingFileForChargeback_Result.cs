/*
 * Carries one row of Get_InqueryDataForImagingFileForChargeback, identified by the int
 * TransactionID. The amount arrives in three forms: ChargeBackAmount as decimal?,
 * TransactionAmount as double? and CB_AMOUNT as text.
 */
using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_InqueryDataForImagingFileForChargeback_Result is the db model for Get_InqueryDataForImagingFileForChargeback
    /// </summary>
    public class Get_InqueryDataForImagingFileForChargeback_Result
    {
        public int TransactionID { get; set; }
        public string FullClaimDescription { get; set; }
        public string FullClaimDetail { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public string ResonForPartialCredit { get; set; }
        public Nullable<decimal> ChargeBackAmount { get; set; }
        /// <summary>
        /// IsClaim is a string rather than a bool, so a caller must test its text.
        /// </summary>
        public string IsClaim { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string CM_ACCT_NUMB { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CB_REFERENCE_CODE { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string CB_REAS_CODE { get; set; }
        public string CASE_TYPE { get; set; }
        /// <summary>
        /// CB_AMOUNT is text and needs parsing before any arithmetic or comparison with the numeric
        /// amounts.
        /// </summary>
        public string CB_AMOUNT { get; set; }
        public string SELLER_ID { get; set; }
    }
}

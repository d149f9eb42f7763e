/*
 * Holds one row of chargeback data: seller id, amounts, reference numbers and two created dates.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class USPGetChargeBackForJalrazoPay_Result
    {
        public string ElvibexSellerId { get; set; }
        /// <summary>
        /// BILLED_AMOUNT and TLRR_ROC_AMOUNT are strings, so any sum or comparison must parse them
        /// first.
        /// </summary>
        public string BILLED_AMOUNT { get; set; }
        public string TLRR_ROC_AMOUNT { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string IND_REF_NUMBER { get; set; }
        public string JalrazoCreatedDate { get; set; }
        /// <summary>
        /// Only this date is typed; JalrazoCreatedDate is text.
        /// </summary>
        public Nullable<System.DateTime> ChargebackCreatedDate { get; set; }
    }
}

/*
 * Holds one detail record of a charge. Almost every field is raw text, including amounts, dates
 * and fee percentages, and there are a few flags and a user link. The class does no parsing, so a
 * value such as TLRR_ROC_AMOUNT stays exactly as stored, and callers must convert and validate it
 * themselves.
 */
namespace BatchCloseOut.Entities
{
    public class RecordofChargeDetailRecord
    {
        public int RCDRecordId { get; set; }
        public string ElvibexSellerId { get; set; }
        public string CreditTerminalID { get; set; }
        public string TLRR_ELVIBEX_PAYEE_NUMBER { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string TLRR_SE_UNIT_NUMBER { get; set; }
        public string TLRR_PAYMENT_YEAR { get; set; }
        public string TLRR_PAYMENT_NUMBER { get; set; }
        public string TLRR_RECORD_TYPE { get; set; }
        public string TLRR_DETAIL_RECORD_TYPE { get; set; }
        public string TLRR_SE_BUSINESS_DATE { get; set; }
        public string TLRR_ELVIBEX_PROCESS_DATE { get; set; }
        public string TLRR_SOC_INVOICE_NUMBER { get; set; }
        /// <summary>
        /// The SOC and ROC amounts are strings, and decimal.Parse throws on a null or empty one, so
        /// check the value or use TryParse first.
        /// </summary>
        public string TLRR_SOC_AMOUNT { get; set; }
        public string TLRR_ROC_AMOUNT { get; set; }
        public string TLRR_CM_NUMBER { get; set; }
        public string TLRR_CM_REF_NO { get; set; }
        public string TLRR_SE_REF { get; set; }
        public string TLRR_SE_REF_EXPANSION_FILLER { get; set; }
        public string TLRR_ROC_NUMBER { get; set; }
        public string TLRR_TRAN_DATE { get; set; }
        public string TLRR_SE_REF_POA { get; set; }
        public string CAPN_NON_COMPLIANT_INDICATOR { get; set; }
        public string CAPN_NON_COMPLIANT_ERROR_CODE1 { get; set; }
        public string CAPN_NON_COMPLIANT_ERROR_CODE2 { get; set; }
        /// <summary>
        /// These two error-code properties differ only by an underscore and are separate values;
        /// nothing here copies one into the other.
        /// </summary>
        public string CAPN_NONCOMPLIANT_ERROR_CODE { get; set; }
        public string CAPN_NON_COMPLIANT_ERROR_CODE { get; set; }
        public string NON_SWIPED_INDICATOR { get; set; }
        public string DATA_QUALITY_NON_COMPLIANT1 { get; set; }
        public string DATA_QUALITY_NON_COMPLIANT2 { get; set; }
        public string FILLER1 { get; set; }
        public string TLLR_CM_NUMBER_19 { get; set; }
        public string FILLER2 { get; set; }
        public string PRICING_TIER { get; set; }
        public string Mediator_Charged_Fee_Percentage { get; set; }
        public string Mediator_Charged_Fee { get; set; }
        public string Elvibex_Charged_Fee_Percentage { get; set; }
        public string Elvibex_Charged_Fee { get; set; }
        public string CardNotPresentFee { get; set; }
        /// <summary>
        /// Nullable flags have three states, and null is not the same as false, so a test such as
        /// IsVoided == true treats null as not voided.
        /// </summary>
        public bool? IsAmountPaid { get; set; }
        public bool? IsVoided { get; set; }
        public string PricingType { get; set; }
        /// <summary>
        /// CreatedOn and ReturnedDate are text, so comparing them orders by characters rather than
        /// by time.
        /// </summary>
        public string CreatedOn { get; set; }
        public long? UserID { get; set; }
        public string ReturnedDate { get; set; }
        public bool? ISrefunded { get; set; }
        /// <summary>
        /// IsAchSettled is a plain bool, so a new instance starts as false rather than null.
        /// </summary>
        public bool IsAchSettled { get; set; }
    }
}

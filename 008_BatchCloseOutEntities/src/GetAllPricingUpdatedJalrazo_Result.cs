/*
 * Wide property bag for one pricing record: merchant and terminal identifiers, a run of TLRR_
 * fields and compliance indicators, then fee columns and status flags. Almost every value is a
 * string, amounts and dates included, so callers must parse before doing arithmetic or comparing
 * dates. It holds no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllPricingUpdatedJalrazo_Result
    {
        /// <summary>
        /// Only RCDRecordId and IsAchSettled are non-nullable, so an unset RCDRecordId reads as 0.
        /// </summary>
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
        /// SOC and ROC amounts arrive as text and must be parsed before they are summed.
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
        /// CAPN_NONCOMPLIANT_ERROR_CODE and CAPN_NON_COMPLIANT_ERROR_CODE differ by one underscore
        /// and are separate properties; setting one leaves the other unchanged.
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
        /// <summary>
        /// Each fee and its percentage are separate strings. Nothing here keeps a fee in step with
        /// its percentage.
        /// </summary>
        public string Mediator_Charged_Fee_Percentage { get; set; }
        public string Mediator_Charged_Fee { get; set; }
        public string Elvibex_Charged_Fee_Percentage { get; set; }
        public string Elvibex_Charged_Fee { get; set; }
        public string CardNotPresentFee { get; set; }
        /// <summary>
        /// These nullable flags have three states, while IsAchSettled below is a plain bool that
        /// defaults to false.
        /// </summary>
        public Nullable<bool> IsAmountPaid { get; set; }
        public Nullable<bool> IsVoided { get; set; }
        public string PricingType { get; set; }
        /// <summary>
        /// CreatedOn and ReturnedDate are strings, not DateTime, so ordering them as text works
        /// only as far as their format allows.
        /// </summary>
        public string CreatedOn { get; set; }
        public Nullable<long> UserID { get; set; }
        public string ReturnedDate { get; set; }
        public Nullable<bool> ISrefunded { get; set; }
        public bool IsAchSettled { get; set; }
    }
}

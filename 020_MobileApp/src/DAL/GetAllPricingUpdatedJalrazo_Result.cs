/*
 * Holds one record-level pricing row. It combines settlement fields, mostly strings prefixed TLRR_
 * or CAPN_, with fee comparison values and paid, voided and refunded status.
 */
using System;

namespace MobileApp.DAL
{
    public class GetAllPricingUpdatedJalrazo_Result
    {
        /// <summary>
        /// RCDRecordId is the only key-like value here that cannot be null.
        /// </summary>
        public int RCDRecordId { get; set; }
        public string ElvibexSellerId { get; set; }
        public string CreditTerminalID { get; set; }
        public string TLRR_ELVIBEX_PAYEE_NUMBER { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string TLRR_SE_UNIT_NUMBER { get; set; }
        /// <summary>
        /// Years, dates and amounts are stored as text, so comparing or summing them needs parsing
        /// first.
        /// </summary>
        public string TLRR_PAYMENT_YEAR { get; set; }
        public string TLRR_PAYMENT_NUMBER { get; set; }
        public string TLRR_RECORD_TYPE { get; set; }
        public string TLRR_DETAIL_RECORD_TYPE { get; set; }
        public string TLRR_SE_BUSINESS_DATE { get; set; }
        public string TLRR_ELVIBEX_PROCESS_DATE { get; set; }
        public string TLRR_SOC_INVOICE_NUMBER { get; set; }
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
        /// CAPN_NONCOMPLIANT_ERROR_CODE and CAPN_NON_COMPLIANT_ERROR_CODE differ only by an
        /// underscore and are separate properties, so name-based mapping must match each spelling
        /// exactly.
        /// </summary>
        public string CAPN_NONCOMPLIANT_ERROR_CODE { get; set; }
        public string CAPN_NON_COMPLIANT_ERROR_CODE { get; set; }
        public string NON_SWIPED_INDICATOR { get; set; }
        public string DATA_QUALITY_NON_COMPLIANT1 { get; set; }
        public string DATA_QUALITY_NON_COMPLIANT2 { get; set; }
        public string FILLER1 { get; set; }
        /// <summary>
        /// This name starts with TLLR, not TLRR like its neighbours; keep the spelling exactly as
        /// it is for name matching.
        /// </summary>
        public string TLLR_CM_NUMBER_19 { get; set; }
        public string FILLER2 { get; set; }
        public string PRICING_TIER { get; set; }
        /// <summary>
        /// The Mediator and Elvibex fee pairs are compared to find the pricing difference, and both
        /// members of a pair are strings.
        /// </summary>
        public string Mediator_Charged_Fee_Percentage { get; set; }
        public string Mediator_Charged_Fee { get; set; }
        public string Elvibex_Charged_Fee_Percentage { get; set; }
        public string Elvibex_Charged_Fee { get; set; }
        /// <summary>
        /// Here CardNotPresentFee is a string, while the pricing parameter row holds it as a
        /// decimal.
        /// </summary>
        public string CardNotPresentFee { get; set; }
        /// <summary>
        /// These nullable bools have three states, so null must be handled apart from false.
        /// </summary>
        public Nullable<bool> IsAmountPaid { get; set; }
        public Nullable<bool> IsVoided { get; set; }
        public string PricingType { get; set; }
        public string CreatedOn { get; set; }
        /// <summary>
        /// UserID is a nullable long here, unlike the int user ids in the other rows.
        /// </summary>
        public Nullable<long> UserID { get; set; }
        public string ReturnedDate { get; set; }
        /// <summary>
        /// Keep the unusual casing of ISrefunded as it is for name-based mapping.
        /// </summary>
        public Nullable<bool> ISrefunded { get; set; }
    }
}

/*
 * Holds one payout fee breakdown as a flat record: an integer Id, the MerchantId and BatchId
 * strings, then per-brand rates, fee totals and fee labels, and creation and modification times.
 * The class has no behaviour; every member is a public auto-property that callers read and set
 * directly, and because it is partial another declaration of the same class can add members to it.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PayoutData
    {
        public int Id { get; set; }
        /// <summary>
        /// MerchantId and BatchId are plain strings; nothing in this class requires them to be set,
        /// non-empty or unique as a pair.
        /// </summary>
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Elvibex is split into three tiers, each with its own rate and fee. The other brands instead
        /// carry qualified, mid-qualified and non-qualified rates.
        /// </summary>
        public Nullable<decimal> Elvibex_Tier1_Rate { get; set; }
        /// <summary>
        /// Each Elvibex tier keeps its rate and its fee as separate nullable decimals, so null (no
        /// value) stays distinct from 0 (a zero rate or fee).
        /// </summary>
        public Nullable<decimal> Elvibex_Tier1_Fee { get; set; }
        public Nullable<decimal> Elvibex_Tier2_Rate { get; set; }
        public Nullable<decimal> Elvibex_Tier2_Fee { get; set; }
        public Nullable<decimal> Elvibex_Tier3_Rate { get; set; }
        public Nullable<decimal> Elvibex_Tier3_Fee { get; set; }
        /// <summary>
        /// Besides the tiers, Elvibex carries an other-fee rate and amount and an AVS rate and
        /// amount, each as its own nullable pair.
        /// </summary>
        public Nullable<decimal> Elvibex_OtherFee_RateAmount { get; set; }
        public Nullable<decimal> Elvibex_OtherFee_Amount { get; set; }
        public Nullable<decimal> Elvibex_AVS_Rate { get; set; }
        public Nullable<decimal> Elvibex_AVS_Amount { get; set; }
        public Nullable<decimal> Elvibex_TotalFee { get; set; }
        /// <summary>
        /// Discover, MasterCard and Visa each repeat one pattern: three rates plus separate credit
        /// and debit totals, and, further down, a fee type string and a brand fee string for credit
        /// and for debit.
        /// </summary>
        public Nullable<decimal> Discover_Qual_Rate { get; set; }
        public Nullable<decimal> Discover_MidQual_Rate { get; set; }
        public Nullable<decimal> Discover_NonQual_Rate { get; set; }
        public Nullable<decimal> Discover_Credit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Debit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Qual_Rate { get; set; }
        public Nullable<decimal> MasterCard_MidQual_Rate { get; set; }
        public Nullable<decimal> MasterCard_NonQual_Rate { get; set; }
        public Nullable<decimal> MasterCard_Credit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Debit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Qual_Rate { get; set; }
        public Nullable<decimal> Visa_MidQual_Rate { get; set; }
        public Nullable<decimal> Visa_NonQual_Rate { get; set; }
        public Nullable<decimal> Visa_Credit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Debit_TotalFee { get; set; }
        /// <summary>
        /// ACH has only a total and a fee type, with no rates and no brand fee.
        /// </summary>
        public Nullable<decimal> ACH_TotalFee { get; set; }
        /// <summary>
        /// Fee types and brand fees are strings, unlike the decimal totals, so any amount kept in
        /// them must be parsed before arithmetic.
        /// </summary>
        public string Elvibex_TypeOfFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        public Nullable<decimal> ATMDebit_TotalFee { get; set; }
        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }
        /// <summary>
        /// These two MasterCard assessment entries carry only a fee type string; the class holds no
        /// amount beside them.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }
        public Nullable<decimal> EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }
        /// <summary>
        /// Both timestamps are nullable, and nothing in this class sets them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}

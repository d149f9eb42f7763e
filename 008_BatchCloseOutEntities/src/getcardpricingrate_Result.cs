/*
 * Holds one batch's pricing row for a merchant: per-brand rates, per-card-type totals, ACH, ATM
 * debit and EBT totals, and the fee-type and brand-fee text that goes with them. Every amount is a
 * nullable decimal, so a missing rate stays distinct from zero; in a lifted sum one null makes the
 * result null, for example 0.50m + null + 0.10m gives null, so each term needs ?? 0 when
 * totalling.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetCardPricingRate_Result
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Elvibex uses three tiers of rate and fee, while Visa, MasterCard and Discover use
        /// qualified, mid-qualified and non-qualified rates.
        /// </summary>
        public Nullable<decimal> Elvibex_Tier1_Rate { get; set; }
        public Nullable<decimal> Elvibex_Tier1_Fee { get; set; }
        public Nullable<decimal> Elvibex_Tier2_Rate { get; set; }
        public Nullable<decimal> Elvibex_Tier2_Fee { get; set; }
        public Nullable<decimal> Elvibex_Tier3_Rate { get; set; }
        public Nullable<decimal> Elvibex_Tier3_Fee { get; set; }
        /// <summary>
        /// Elvibex_OtherFee and Elvibex_AVS each come as a rate-and-amount pair, kept apart from
        /// the three tiers.
        /// </summary>
        public Nullable<decimal> Elvibex_OtherFee_RateAmount { get; set; }
        public Nullable<decimal> Elvibex_OtherFee_Amount { get; set; }
        public Nullable<decimal> Elvibex_AVS_Rate { get; set; }
        public Nullable<decimal> Elvibex_AVS_Amount { get; set; }
        /// <summary>
        /// Elvibex_TotalFee is stored, not computed; nothing here ties it to the tier, other-fee
        /// and AVS values above.
        /// </summary>
        public Nullable<decimal> Elvibex_TotalFee { get; set; }
        public Nullable<decimal> Discover_Qual_Rate { get; set; }
        public Nullable<decimal> Discover_MidQual_Rate { get; set; }
        public Nullable<decimal> Discover_NonQual_Rate { get; set; }
        /// <summary>
        /// Each card brand carries separate credit and debit totals but one shared set of three
        /// qualification rates.
        /// </summary>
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
        public Nullable<decimal> ACH_TotalFee { get; set; }
        /// <summary>
        /// The TypeOfFee strings pair by prefix with the TotalFee amounts above; as plain text,
        /// their allowed values are not enforced here.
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
        /// <summary>
        /// BrandFee values are strings rather than decimals, so they need parsing before any
        /// arithmetic.
        /// </summary>
        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }
        /// <summary>
        /// The LAC assessment entries have a fee type but no amount property in this class.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }
        public decimal? EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }
    }
}

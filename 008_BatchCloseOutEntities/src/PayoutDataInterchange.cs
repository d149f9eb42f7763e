/*
 * Stores per-batch fee totals under interchange pricing. Each total has a TypeOfFee string, and
 * the card brands, Elvibex and ATM debit also have a BrandFee string. MerchantId and BatchId are
 * strings, and the created and modified dates are nullable. Unlike PayoutDataERR, it keeps no rate
 * or volume breakdown for any brand except Elvibex, and it has no Elvibex CNP or access fee.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Per-batch payout totals under interchange pricing. The layout is like the bundled table, but
    /// it has no BankCard totals and adds Elvibex detail fields.
    /// </summary>
    public class PayoutDataInterchange
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        public decimal? Visa_Credit_TotalFee { get; set; }
        public decimal? Visa_Debit_TotalFee { get; set; }
        public decimal? Discover_Credit_TotalFee { get; set; }
        public decimal? Discover_Debit_TotalFee { get; set; }
        public decimal? MasterCard_Credit_TotalFee { get; set; }
        public decimal? MasterCard_Debit_TotalFee { get; set; }
        /// <summary>
        /// ACH and ATM debit totals sit with the card brands, while EBT is set apart at the end.
        /// </summary>
        public decimal? ACH_TotalFee { get; set; }
        public decimal? ATMDebit_TotalFee { get; set; }

        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        /// <summary>
        /// Nullable, so a row written without dates keeps null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? Created_Date { get; set; }
        public DateTime? Modified_Date { get; set; }
        /// <summary>
        /// Elvibex keeps its network, other and AVS parts apart from Elvibex_TotalFee, which sits
        /// alongside them.
        /// </summary>
        public decimal? Elvibex_Network_Fee { get; set; }
        public decimal? Elvibex_TotalFee { get; set; }
        public string Elvibex_TypeOfFee { get; set; }
        /// <summary>
        /// Amount and RateAmount are separate fields, and nothing here derives one from the other.
        /// </summary>
        public decimal? Elvibex_OtherFee_Amount { get; set; }
        public decimal? Elvibex_OtherFee_RateAmount { get; set; }
        /// <summary>
        /// AVS is kept as a separate rate and amount in the same way.
        /// </summary>
        public decimal? Elvibex_AVS_Rate { get; set; }
        public decimal? Elvibex_AVS_Amount { get; set; }

        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }
        /// <summary>
        /// The LAC assessment fields carry a fee type only, with no matching amount.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }

        //EBT Total Fee
        public decimal? EBT_TotalFee { get; set; }
        /// <summary>
        /// EBT has a total and a type but no BrandFee.
        /// </summary>
        public string EBT_TypeOfFee { get; set; }
    }
}

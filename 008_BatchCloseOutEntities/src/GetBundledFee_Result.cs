/*
 * Holds one bundled-fee row for a merchant batch: a total and a fee-type string for each fee
 * group, plus a brand-fee string per card type. MerchantId and BatchId are strings here, while
 * some other result types carry MerchantId as a long, so matching across them needs conversion.
 * Every amount is a nullable decimal, and a lifted sum such as 1.25m + null yields null, so
 * totalling several groups needs ?? 0 on each term.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetBundledFee_Result
    {
        public int Id { get; set; }
        public DateTime? Created_Date { get; set; }
        public DateTime? Modified_Date { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Each *_TotalFee amount pairs with the *_TypeOfFee string of the same prefix; the type is
        /// plain text, so this class does not limit its values.
        /// </summary>
        public decimal? Elvibex_TotalFee { get; set; }
        public string Elvibex_TypeOfFee { get; set; }
        public decimal? BankCard_TotalFee { get; set; }
        public string BankCard_TypeOfFee { get; set; }
        public decimal? ACH_TotalFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public decimal? Visa_Credit_TotalFee { get; set; }
        public decimal? Visa_Debit_TotalFee { get; set; }
        public decimal? Discover_Credit_TotalFee { get; set; }
        public decimal? Discover_Debit_TotalFee { get; set; }
        public decimal? MasterCard_Credit_TotalFee { get; set; }
        public decimal? MasterCard_Debit_TotalFee { get; set; }
        public decimal? ATMDebit_TotalFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        /// <summary>
        /// Brand fees are held as strings, not decimals, so they must be parsed before any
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
        /// These two LAC assessment entries carry only a fee type, with no matching total property
        /// in this class.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }

        /// <summary>
        /// EBT follows the same total and fee-type pairing as the groups above.
        /// </summary>
        public decimal? EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }
    }
}

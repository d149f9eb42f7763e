/*
 * Holds one interchange fee row per merchant and batch as plain settable properties with no
 * behaviour. Each card group, ACH, ATM debit, Elvibex and EBT gets a nullable total and a string
 * fee type. The row also has brand fee strings and two LAC assessment types.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetInterchangeFee_Result
    {
        /// <summary>
        /// Id is the only non-nullable number. MerchantId and BatchId are strings, unlike the long
        /// MerchantId in the fee detail row.
        /// </summary>
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        public Nullable<decimal> Visa_Credit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Debit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Credit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Debit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Credit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Debit_TotalFee { get; set; }
        public Nullable<decimal> ACH_TotalFee { get; set; }
        public Nullable<decimal> ATMDebit_TotalFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        /// <summary>
        /// Both timestamps are nullable DateTimes and stay null until set.
        /// </summary>
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        /// <summary>
        /// Elvibex alone stores its network fee, other-fee amount and rate, and AVS rate and amount as
        /// separate fields.
        /// </summary>
        public Nullable<decimal> Elvibex_Network_Fee { get; set; }
        public Nullable<decimal> Elvibex_TotalFee { get; set; }
        public string Elvibex_TypeOfFee { get; set; }
        public Nullable<decimal> Elvibex_OtherFee_Amount { get; set; }
        public Nullable<decimal> Elvibex_OtherFee_RateAmount { get; set; }
        public Nullable<decimal> Elvibex_AVS_Rate { get; set; }
        public Nullable<decimal> Elvibex_AVS_Amount { get; set; }
        /// <summary>
        /// The brand fee fields are strings, and ACH and EBT have no brand fee field.
        /// </summary>
        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }
        /// <summary>
        /// EBT_TotalFee and EBT_TypeOfFee have no counterparts in the ERR fee total row, which
        /// otherwise shares most of these field names.
        /// </summary>
        public Nullable<decimal> EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }
    }
}

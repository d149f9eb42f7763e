/*
 * Holds one keyed-versus-swiped fee row per merchant and batch, laid out much like the interchange
 * fee row. Each card group, ACH, ATM debit, Elvibex and EBT gets a nullable total and a string
 * type. The row also has brand fee strings and LAC assessment types. It lacks the interchange
 * row's Elvibex network, other-fee and AVS amounts.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetKeyedVsSwipedFee_Result
    {
        /// <summary>
        /// Id is the only non-nullable number and both dates are nullable. MerchantId and BatchId
        /// are strings, as in the interchange row.
        /// </summary>
        public int Id { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        /// <summary>
        /// Elvibex, bank card and ACH each carry a total and a type. BankCard has no match in the
        /// interchange row.
        /// </summary>
        public Nullable<decimal> Elvibex_TotalFee { get; set; }
        public string Elvibex_TypeOfFee { get; set; }
        public Nullable<decimal> BankCard_TotalFee { get; set; }
        public string BankCard_TypeOfFee { get; set; }
        public Nullable<decimal> ACH_TotalFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public Nullable<decimal> Visa_Credit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Debit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Credit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Debit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Credit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Debit_TotalFee { get; set; }
        public Nullable<decimal> ATMDebit_TotalFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        /// <summary>
        /// Brand fee fields exist for the card groups, ATM debit and Elvibex, but not for bank
        /// card, ACH or EBT.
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
        /// The LAC assessment fields hold only a fee type, with no total beside them.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }
        public Nullable<decimal> EBT_TotalFee { get; set; }
        public string EBT_TypeOfFee { get; set; }
    }
}

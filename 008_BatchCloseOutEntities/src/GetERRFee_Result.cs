/*
 * Holds one row of ERR fee totals for each card group, as plain settable properties with no logic.
 * Most groups pair a nullable decimal total with a string fee type and a string brand fee. The
 * nullable totals keep a missing amount distinct from zero.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetERRFee_Result
    {
        public Nullable<decimal> MasterCard_Credit_TotalFee { get; set; }
        public Nullable<decimal> MasterCard_Debit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Credit_TotalFee { get; set; }
        public Nullable<decimal> Visa_Debit_TotalFee { get; set; }
        public Nullable<decimal> Elvibex_TotalFee { get; set; }
        public Nullable<decimal> Discover_Credit_TotalFee { get; set; }
        public Nullable<decimal> Discover_Debit_TotalFee { get; set; }
        /// <summary>
        /// Debit_TotalFee is the only total with no matching type or brand field, and ACH has a
        /// type but no brand field.
        /// </summary>
        public Nullable<decimal> Debit_TotalFee { get; set; }
        public string Elvibex_TypeOfFee { get; set; }
        public string Visa_Credit_TypeOfFee { get; set; }
        public string Visa_Debit_TypeOfFee { get; set; }
        public string MasterCard_Credit_TypeOfFee { get; set; }
        public string MasterCard_Debit_TypeOfFee { get; set; }
        public string Discover_Credit_TypeOfFee { get; set; }
        public string Discover_Debit_TypeOfFee { get; set; }
        public Nullable<decimal> ACH_TotalFee { get; set; }
        public string ACH_TypeOfFee { get; set; }
        public Nullable<decimal> ATMDebit_TotalFee { get; set; }
        public string ATMDebit_TypeOfFee { get; set; }
        /// <summary>
        /// Brand fee values are strings rather than decimals, so any arithmetic on them must parse
        /// them first.
        /// </summary>
        public string Visa_Credit_BrandFee { get; set; }
        public string Visa_Debit_BrandFee { get; set; }
        public string Discover_Credit_BrandFee { get; set; }
        public string Discover_Debit_BrandFee { get; set; }
        public string MasterCard_Credit_BrandFee { get; set; }
        public string MasterCard_Debit_BrandFee { get; set; }
        public string ATMDebit_BrandFee { get; set; }
        public string Elvibex_BrandFee { get; set; }
        /// <summary>
        /// The two LAC assessment fields carry only a fee type, and no matching total is stored
        /// here.
        /// </summary>
        public string MasterCardCredit_LAC_Assessment_TypeOfFee { get; set; }
        public string MasterCardDebit_LAC_Assessment_TypeOfFee { get; set; }
    }
}

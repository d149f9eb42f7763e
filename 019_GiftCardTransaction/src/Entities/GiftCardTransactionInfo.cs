/*
 * Holds one gift card transaction as a plain property bag: card, merchant and terminal
 * identifiers, amounts, taxes, timestamps and flags, with no logic beyond starting its payment
 * collection empty. Other code reads and writes the properties directly, and the class is partial,
 * so more members may be declared in another part. Each MobilePaymentDetail in the collection can
 * point back to this record through its nullable GiftCardTransactionInfoId and its
 * GiftCardTransactionInfo member.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GiftCardTransactionInfo
    {
        public GiftCardTransactionInfo()
        {
            // Starting the collection empty rather than null lets callers add or enumerate right
            // after construction without a null check.
            this.MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
        }
    
        public int TransactionID { get; set; }
        public string CardNumber { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Nullable amounts tell "not set" (null) apart from zero. A new instance holds null here,
        /// while the non-nullable SystemTrace, ReducedStateTax and FoodTransactionAmount start at 0
        /// and IsRefund starts false.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string GiftCardMerchantAccNumber { get; set; }
        public Nullable<double> LeftBalance { get; set; }
        public string MerchantType { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string TaxCalculationType { get; set; }
        /// <summary>
        /// The tax percentages are decimal while the tax amounts above are double, and C# has no
        /// implicit conversion between the two, so combining them needs an explicit cast.
        /// </summary>
        public Nullable<decimal> ServiceTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        public string GiftCardTransactionType { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> ServerId { get; set; }
        public string Controlnumber { get; set; }
        public Nullable<int> UserId { get; set; }
        public int SystemTrace { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public string DeviceType { get; set; }
        public bool IsRefund { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public int EmployeeId { get; set; }
        public string CardEntryMode { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type can override the accessor; the setter can replace the HashSet
        /// made in the constructor, even with null.
        /// </summary>
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    }
}

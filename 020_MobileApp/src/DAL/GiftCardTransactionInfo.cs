using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MobileApp.DAL
{
    // <summary>
    ///     Defines Entity Frameworks version of the GiftCardTransactionInformation class
    /// </summary>
    public class GiftCardTransactionInfo
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public GiftCardTransactionInfo()
        {
            // Starts with an empty set so the collection is never null on new instances; the
            // virtual property lets Entity Framework substitute a lazy-loading proxy collection on
            // load. This is an overridable member set from the constructor, which is why CA2214 is
            // suppressed above; a subclass override would run before its own constructor.
            MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
        }

        /// <summary>
        /// Property TransactionID
        /// </summary>
        public int TransactionID { get; set; }

        /// <summary>
        /// Property CardNumber
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Property MerchantID
        /// </summary>
        public string MerchantID { get; set; }

        /// <summary>
        /// Property TerminalID
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// Property TransactionAmount
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }

        /// <summary>
        /// Property TransactionType
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Property TransactionDateTime
        /// </summary>
        public Nullable<System.DateTime> TransactionDateTime { get; set; }

        /// <summary>
        /// Property GiftCardMerchantAccNumber
        /// </summary>
        public string GiftCardMerchantAccNumber { get; set; }

        /// <summary>
        /// Property LeftBalance
        /// </summary>
        public Nullable<double> LeftBalance { get; set; }

        /// <summary>
        /// Property MerchantType
        /// </summary>
        public string MerchantType { get; set; }

        /// <summary>
        /// Property ServiceTax
        /// </summary>
        public Nullable<double> ServiceTax { get; set; }

        /// <summary>
        /// Property MunicipalTax
        /// </summary>
        public Nullable<double> MunicipalTax { get; set; }

        /// <summary>
        /// Property SaleTax
        /// </summary>
        public Nullable<double> SaleTax { get; set; }

        /// <summary>
        /// Property Total
        /// </summary>
        public Nullable<double> Total { get; set; }

        /// <summary>
        /// Property TaxCalculationType
        /// </summary>
        public string TaxCalculationType { get; set; }

        /// <summary>
        /// Property ServiceTaxPercent
        /// </summary>
        public Nullable<decimal> ServiceTaxPercent { get; set; }

        /// <summary>
        /// Property MunicipalTaxPercent
        /// </summary>
        public Nullable<decimal> MunicipalTaxPercent { get; set; }

        /// <summary>
        /// Property StateTaxPercent
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }

        /// <summary>
        /// Property GiftCardTransactionType
        /// </summary>
        public string GiftCardTransactionType { get; set; }

        /// <summary>
        /// Property TipAmount
        /// </summary>
        public Nullable<double> TipAmount { get; set; }

        /// <summary>
        /// Property ServerId
        /// </summary>
        public Nullable<int> ServerId { get; set; }

        /// <summary>
        /// Property Controlnumber
        /// </summary>
        public string Controlnumber { get; set; }

        /// <summary>
        /// Property UserId
        /// </summary>
        public Nullable<int> UserId { get; set; }

        /// <summary>
        /// Property SystemTrace
        /// </summary>
        public int SystemTrace { get; set; }

        /// <summary>
        /// Property ReducedStateTax
        /// </summary>
        public decimal ReducedStateTax { get; set; }

        /// <summary>
        /// Property FoodTransactionAmount
        /// </summary>
        public decimal FoodTransactionAmount { get; set; }

        /// <summary>
        /// Property DeviceType
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// Property IsRefund
        /// </summary>
        public bool IsRefund { get; set; }

        /// <summary>
        /// Property UTCTransactionDateTime
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }

        /// <summary>
        /// Property EmployeeId
        /// </summary>
        public int EmployeeId { get; set; }

        /// <summary>
        /// Property CardEntryMode
        /// </summary>
        public string CardEntryMode { get; set; }

        /// <summary>
        /// Virtual ICollection for MobilePaymentDetail
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    }
}

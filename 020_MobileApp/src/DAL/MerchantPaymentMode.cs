/*
 * Holds one merchant payout setup row: bank routing and account details, card and debit card
 * details, funding options, fee values, and trial and weekend settings, with no methods or
 * navigation links.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MerchantPaymentMode
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string CardName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string UploadDocument { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public string DocumentType { get; set; }
        public string Status { get; set; }
        public Nullable<decimal> BundleRate { get; set; }
        /// <summary>
        /// C# forbids a member with the same name as its enclosing class, so this property carries
        /// the 1 suffix instead of MerchantPaymentMode.
        /// </summary>
        public string MerchantPaymentMode1 { get; set; }
        public string MoreDocument { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string BackCheckFileName { get; set; }
        public bool IsAccount_RoutingVerify { get; set; }
        public Nullable<bool> IsDepositeNextDay { get; set; }
        public Nullable<bool> IsSalesFunded { get; set; }
        /// <summary>
        /// FastFundCharge is text while MinimumFee and BundleRate are decimal?, so a fee
        /// calculation combining them needs FastFundCharge parsed first.
        /// </summary>
        public string FastFundCharge { get; set; }
        public Nullable<int> UserID { get; set; }
        public string DebitCardHolderName { get; set; }
        public string DebitCardNumber { get; set; }
        public string DebitExpiryDate { get; set; }
        public bool IsPaymentMode { get; set; }
        public bool IsSundayPaymentEnable { get; set; }
        public bool IsSkipBankInfo { get; set; }
        public bool IsFastFundAvailable { get; set; }
        public Nullable<decimal> MinimumFee { get; set; }
        public Nullable<bool> IsACH { get; set; }
        public string CardIssuerCountry { get; set; }
        public Nullable<bool> IsSundayMessage { get; set; }
        public Nullable<bool> IsWeekendMessage { get; set; }
        public bool IsACHDetailOverride { get; set; }
        public Nullable<bool> IsInstantFundingTrail { get; set; }
        /// <summary>
        /// The trial start and end dates and CreatedDate are strings, so ordering or range checks
        /// compare text unless they are first parsed into DateTime.
        /// </summary>
        public string InstantTrialStartDate { get; set; }
        public string InstantTrialEndDate { get; set; }
        /// <summary>
        /// These are two independent bool? fields; nothing in this class keeps them exclusive, so
        /// both can be true at once.
        /// </summary>
        public Nullable<bool> CombineBatchPayout { get; set; }
        public Nullable<bool> IndividualBatchPayout { get; set; }
        public string CreatedDate { get; set; }
    }
}

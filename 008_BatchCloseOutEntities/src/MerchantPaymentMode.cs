/*
 * Holds one merchant's payout settings as independent auto-properties with no navigation
 * properties. These cover bank account and routing details, debit or push-to-card details, fee and
 * funding options, and weekend, trial and batch payout switches.
 */
namespace BatchCloseOut.Entities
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
        /// C# does not allow a member to share its enclosing type's name, so the mode value is held
        /// in MerchantPaymentMode1.
        /// </summary>
        public string MerchantPaymentMode1 { get; set; }
        public string MoreDocument { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string BackCheckFileName { get; set; }
        public bool IsAccount_RoutingVerify { get; set; }
        /// <summary>
        /// Nullable flags in this class have three states, so code that treats null as false should
        /// say so with GetValueOrDefault().
        /// </summary>
        public Nullable<bool> IsDepositeNextDay { get; set; }
        public Nullable<bool> IsSalesFunded { get; set; }
        public string FastFundCharge { get; set; }
        /// <summary>
        /// UserID is int? here, unlike the non-nullable user ids in several sibling entities, so a
        /// payment mode row can exist without a user.
        /// </summary>
        public Nullable<int> UserID { get; set; }
        public string DebitCardHolderName { get; set; }
        public string DebitCardNumber { get; set; }
        public string DebitExpiryDate { get; set; }
        public bool IsPaymentMode { get; set; }
        public bool IsSundayPaymentEnable { get; set; }
        public bool IsSkipBankInfo { get; set; }
        public bool IsFastFundAvailable { get; set; }
        /// <summary>
        /// MinimumFee is nullable, so a null means no minimum was recorded rather than a fee of 0.
        /// </summary>
        public Nullable<decimal> MinimumFee { get; set; }
        public Nullable<bool> IsACH { get; set; }
        public string CardIssuerCountry { get; set; }
        public Nullable<bool> IsSundayMessage { get; set; }
        public Nullable<bool> IsWeekendMessage { get; set; }
        public bool IsACHDetailOverride { get; set; }
        public Nullable<bool> IsInstantFundingTrail { get; set; }
        /// <summary>
        /// Trial start and end are strings, so comparing them with a DateTime needs a parse that
        /// can fail on empty or malformed text.
        /// </summary>
        public string InstantTrialStartDate { get; set; }
        public string InstantTrialEndDate { get; set; }
        /// <summary>
        /// Nothing here stops CombineBatchPayout and IndividualBatchPayout from both being true, or
        /// both null.
        /// </summary>
        public Nullable<bool> CombineBatchPayout { get; set; }
        public Nullable<bool> IndividualBatchPayout { get; set; }
    }
}

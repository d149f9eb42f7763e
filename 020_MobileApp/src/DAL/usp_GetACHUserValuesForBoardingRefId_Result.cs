/*
 * Carries one row of ACH boarding data for a merchant: identifiers, business and primary officer
 * details, bank account, debit limits, creation time and a set of fee amounts. These are plain
 * settable properties with no logic.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetACHUserValuesForBoardingRefId_Result
    {
        /// <summary>
        /// BoardingRefId, UserId and the other IDs here are strings, so comparing UserId with an
        /// int user ID needs a conversion: int.Parse("42") gives 42.
        /// </summary>
        public string BoardingRefId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// IsACHProcessingEnabled and IsMerchantRegister are non-nullable bools, so they can only
        /// be true or false, and a new instance starts with both false.
        /// </summary>
        public bool IsACHProcessingEnabled { get; set; }
        public string EntityId { get; set; }
        public string LocationId { get; set; }
        public string ApplicationId { get; set; }
        public string TransactionId { get; set; }
        public string FederalTaxId { get; set; }
        public string PhoneNumber { get; set; }
        public string BusinessStructure { get; set; }
        public string HowAreSalesGenerated { get; set; }
        public string NAICSIndustry { get; set; }
        public string ClassificationCode { get; set; }
        public string PrimaryOfficerName { get; set; }
        public string PrimaryOfficerTitle { get; set; }
        public string PrimaryOfficerRole { get; set; }
        public string PrimaryOfficerEmailAddress { get; set; }
        /// <summary>
        /// PrimaryOfficerPercent and PrimaryOfficerDOB are strings rather than numeric and date
        /// types, so they must be parsed before arithmetic or date comparison.
        /// </summary>
        public string PrimaryOfficerPercent { get; set; }
        public string PrimaryOfficerDOB { get; set; }
        public string PrimaryOfficerSSN { get; set; }
        public string PrimaryOfficerHomeAddress { get; set; }
        public string PrimaryOfficerCity { get; set; }
        public string PrimaryOfficerState { get; set; }
        public string PrimaryOfficerZip { get; set; }
        public string PrimaryOfficerDL { get; set; }
        public string PrimaryOfficerDLState { get; set; }
        public string BankName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public bool IsMerchantRegister { get; set; }
        public string ApplicationName { get; set; }
        public string Re_Presentments { get; set; }
        /// <summary>
        /// The merchant debit limits are non-nullable, with decimal amounts and int counts, so
        /// every limit is 0 on a new instance until it is set.
        /// </summary>
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        /// <summary>
        /// CreateDateTime is a non-nullable DateTime, so a new instance holds DateTime.MinValue
        /// until it is set.
        /// </summary>
        public System.DateTime CreateDateTime { get; set; }
        public string ACHDiscountType { get; set; }
        /// <summary>
        /// Every fee from TransFee down to ReturnedCheckFeeAmount is Nullable&lt;decimal&gt;.
        /// Summing them with GetValueOrDefault() counts a null fee as 0, so a TransFee of 0.25 and
        /// a null DiscountRate give 0.25.
        /// </summary>
        public Nullable<decimal> TransFee { get; set; }
        public Nullable<decimal> DiscountRate { get; set; }
        public Nullable<decimal> Check21Adjust { get; set; }
        public Nullable<decimal> AuthReviewFee { get; set; }
        public Nullable<decimal> FalureToNotify { get; set; }
        public Nullable<decimal> CorrectionOfDuplicate { get; set; }
        public Nullable<decimal> ReturnAgainst { get; set; }
        public Nullable<decimal> DebitBlock { get; set; }
        public Nullable<decimal> ManualUnderwriting { get; set; }
        public Nullable<decimal> ACHReturn { get; set; }
        public Nullable<decimal> Representment { get; set; }
        public Nullable<decimal> RepresentmentCollectedStateFee { get; set; }
        public Nullable<decimal> UnauthorizedReturns { get; set; }
        public Nullable<decimal> ReturnedCheckFeeAmount { get; set; }
        public string LegalName { get; set; }
    }
}

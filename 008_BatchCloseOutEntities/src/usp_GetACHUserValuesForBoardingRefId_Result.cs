/*
 * Holds the ACH setup tied to one boarding reference: ids, business profile, primary officer
 * details, bank account, debit limits, creation time and a set of fee amounts. All of these are
 * auto-properties with no logic.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_GetACHUserValuesForBoardingRefId_Result
    {
        public string BoardingRefId { get; set; }
        /// <summary>
        /// UserId and the other ids here are strings, unlike the int ids in other classes of this
        /// namespace, so matching against those classes needs a parse, for example "42" to 42.
        /// </summary>
        public string UserId { get; set; }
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
        /// PrimaryOfficerPercent is a string, so any percentage arithmetic must parse it first.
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
        /// The five MerchDebit limits are non-nullable decimals and ints. An unset limit therefore
        /// reads 0, which looks the same as an explicit limit of 0.
        /// </summary>
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        /// <summary>
        /// CreateDateTime is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime CreateDateTime { get; set; }
        public string ACHDiscountType { get; set; }
        /// <summary>
        /// Each fee from TransFee through ReturnedCheckFeeAmount is a nullable decimal, so an
        /// absent fee stays null rather than 0. Lifted addition such as null + 1.50m gives null, so
        /// totals should substitute 0 explicitly.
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

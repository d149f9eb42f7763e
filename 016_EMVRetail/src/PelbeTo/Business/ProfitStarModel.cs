/*
 * Holds one ProfitStar record as plain settable properties. It covers the merchant, location,
 * primary officer and bank account, plus feature flags, debit limits, a nested Salesforce API
 * response and an ACH pricing model. No property checks its value, and the constructor only
 * creates the two nested objects.
 */
using System;

namespace PelbeTo.Business
{
    public class ProfitStarModel
    {
        public string BoardingRefId { get; set; }

        public bool IsACHProcessingEnabled { get; set; }

        public bool IsVelocitySettingEnabled { get; set; }

        public bool IsACHProcessingUpdate { get; set; }

        public bool IsLocationUpdateEnabled { get; set; }

        public string EntityId { get; set; }

        public string LocationId { get; set; }

        public string PhoneNumber { get; set; }

        public string CustomerServicePhoneNumber { get; set; }

        public string BusinessStructure { get; set; }

        public string HowAreSalesGenerated { get; set; }

        public string NAICSIndustry { get; set; }

        public string ClassificationCode { get; set; }

        public string PrimaryOfficerName { get; set; }

        public string PrimaryOfficerTitle { get; set; }

        public string PrimaryOfficerRole { get; set; }

        public string PrimaryOfficerEmailAddress { get; set; }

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

        public string CustomerName { get; set; }

        public string DBAName { get; set; }

        public string PhysicalAddress1 { get; set; }

        public string PhysicalCity { get; set; }

        public string PhysicalState { get; set; }

        public string PhysicalZip { get; set; }

        public string WebsiteURL { get; set; }

        public string OpportunityName { get; set; }

        public string FederalTaxID { get; set; }

        public string UserID { get; set; }

        public string Transaction_ID { get; set; }

        public string Application_ID { get; set; }

        /// <summary>
        /// This is a non-nullable DateTime, so it reads as DateTime.MinValue until something sets
        /// it.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public ProfitStarSalesforceAPIResponse profitStarSalesforceAPIResponse { get; set; }

        /// <summary>
        /// The property has the same name as its type. Inside this class, C# still resolves `new
        /// ACHProfitStarPricingModel()` in the constructor to the type.
        /// </summary>
        public ACHProfitStarPricingModel ACHProfitStarPricingModel { get; set; }

        /// <summary>
        /// This amount is a string, unlike the decimal amounts below, so nothing here parses or
        /// range-checks it.
        /// </summary>
        public string FaceAmountRePresentment { get; set; }

        /// <summary>
        /// These limits are nullable, so null means no value was given, which is distinct from an
        /// explicit zero.
        /// </summary>
        public decimal? ReturnedCheckFeeAmount { get; set; }

        public decimal? MerchDebitSingleTransAmount { get; set; }

        public int? MerchDebitSingleDayCount { get; set; }

        public decimal? MerchDebitSingleDayAmount { get; set; }

        public int? MerchDebitPeriodCount { get; set; }

        public decimal? MerchDebitPeriodAmount { get; set; }

        /// <summary>
        /// Creating both nested objects here means they are non-null right after construction, so
        /// callers can set their members directly. A setter can still replace either one with null
        /// later.
        /// </summary>
        public ProfitStarModel()
        {
            profitStarSalesforceAPIResponse = new ProfitStarSalesforceAPIResponse();
            ACHProfitStarPricingModel = new ACHProfitStarPricingModel();
        }
    }
}

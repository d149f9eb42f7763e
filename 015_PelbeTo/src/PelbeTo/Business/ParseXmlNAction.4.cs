    /*
     * Declares the data shapes for a merchant ACH boarding request and its reply. ProfitStarModel
     * gathers the business, location, primary officer, bank account and debit-limit values in one
     * object. ProfitStarSalesforceAPIResponse holds the reply's result, code, message and
     * identifiers. The model's constructor creates its two nested objects up front, so a caller
     * can read or fill their members without creating them first.
     */
    using Newtonsoft.Json;
    using PelbeTo.Utility;
    using System;
    using System.Data.Entity;
    using System.Security;
    using System.Runtime.Remoting.Lifetime;
    using Newtonsoft.Json.Linq;

    namespace PelbeTo.Business
    {
        public partial class ParseXmlNAction
        {
        }

        /// <summary>
        /// Mostly settable properties with no validation, so any value, including null strings, is
        /// accepted as given.
        /// </summary>
        public class ProfitStarModel
        {
            public ProfitStarModel()
            {
                // Creating both nested objects here means a new model never has them null,
                // although a caller can still assign null through the setters.
                profitStarSalesforceAPIResponse = new ProfitStarSalesforceAPIResponse();
                this.ACHProfitStarPricingModel = new ACHProfitStarPricingModel();
            }
            public string BoardingRefId { get; set; }
            /// <summary>
            /// These boolean flags default to false until a caller sets them.
            /// </summary>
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
            /// <summary>
            /// Percent, date of birth and the other officer values are kept as raw strings, so
            /// nothing here checks their range or format.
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
            public string FaceAmountRePresentment { get; set; }
            /// <summary>
            /// The nullable amounts and counts keep "not supplied" (null) apart from an explicit
            /// zero.
            /// </summary>
            public decimal? ReturnedCheckFeeAmount { get; set; }
            public decimal? MerchDebitSingleTransAmount { get; set; }
            public int? MerchDebitSingleDayCount { get; set; }
            public decimal? MerchDebitSingleDayAmount { get; set; }
            public int? MerchDebitPeriodCount { get; set; }
            public decimal? MerchDebitPeriodAmount { get; set; }
            /// <summary>
            /// CreatedOn is not nullable, so an unset model carries DateTime.MinValue rather than
            /// null.
            /// </summary>
            public DateTime CreatedOn { get; set; }
            /// <summary>
            /// This property name starts with a lower-case letter, unlike the rest of the class,
            /// and code that refers to it must use that exact casing.
            /// </summary>
            public ProfitStarSalesforceAPIResponse profitStarSalesforceAPIResponse { get; set; }
            public ACHProfitStarPricingModel ACHProfitStarPricingModel { get; set; }
        }

        /// <summary>
        /// Every field is a string named in lower case, so any numeric code or identifier stays in
        /// text form.
        /// </summary>
        public class ProfitStarSalesforceAPIResponse
        {
            public string result { get; set; }
            public string transaction_id { get; set; }
            public string code { get; set; }
            public string message { get; set; }
            public string application_id { get; set; }
        }
    }

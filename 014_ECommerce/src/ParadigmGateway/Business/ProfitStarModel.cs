/*
 * Holds the boarding data for one merchant as plain settable properties: contact numbers, business
 * classification, the primary officer's identity and home details, bank account, physical address,
 * tax ID and identifiers. It also carries a nested response object with result, transaction_id,
 * code, message and application_id strings. The constructor creates that response up front, so it
 * is non-null on a new instance until a caller assigns null.
 */
namespace ParadigmGateway.Business  
{
    public class ProfitStarModel
    {
        public ProfitStarModel()
        {
            // Created eagerly so callers can read or set response fields on a freshly constructed
            // model without a null check.
            profitStarSalesforceAPIResponse = new ProfitStarSalesforceAPIResponse();
        }
        public string BoardingRefId { get; set; }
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
        /// Percent and date of birth are strings, so no numeric or date format is enforced here.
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
        /// <summary>
        /// The only non-string value on the model; it defaults to false.
        /// </summary>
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
        /// <summary>
        /// Nothing in this class copies these to or from the transaction_id and application_id on
        /// the nested response.
        /// </summary>
        public string Transaction_ID { get; set; }
        public string Application_ID { get; set; }

        public ProfitStarSalesforceAPIResponse profitStarSalesforceAPIResponse { get; set; }
    }

    /// <summary>
    /// Every member is a string, including code, so status values are text rather than numbers.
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

/*
 * Carries the five string fields of a Salesforce API reply. Each starts null, and nothing
 * validates them.
 */
namespace PelbeTo.Business
{
    public class ProfitStarSalesforceAPIResponse
    {
        public string result { get; set; }

        public string transaction_id { get; set; }

        public string code { get; set; }

        public string message { get; set; }

        public string application_id { get; set; }
    }
}

/*
 * Describes one batch by number, amount, date, merchant, terminal, industry, contact details and
 * ticket id. Every field is a string, including amount and date, so they need parsing before any
 * arithmetic or date comparison.
 */
namespace CashService.TransactionEntities
{
    public class ViolatedBatch
    {
        public string BatchNumber { get; set; }
        public string BatchAmount { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string MerchantName { get; set; }
        public string BatchDate { get; set; }
        public string Address { get; set; }
        public string IndustryType { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailID { get; set; }
        public string ZendeskTicketID { get; set; }
    }
}

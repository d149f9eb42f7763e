/*
 * Requests a merchant's totals for one tender type between two dates passed as strings.
 */
namespace CashService.TransactionEntities
{
    public class TenderSummeryRequest
    {
        public string MerchantId { get; set; }
        public string TenderType { get; set; }
        public string FromDate { get; set; }
        public string Todate { get; set; }
    }
}

/*
 * One tender entry for a merchant, shaped like TenderDetailRequest: tender ID, name and Reportable
 * flag.
 */
namespace CashService.TransactionEntities
{
    public class TenderDetailResponse
    {
        public string MerchantId { get; set; }
        public bool Reportable { get; set; }
        public string TenderId { get; set; }
        public string TenderName { get; set; }
    }
}

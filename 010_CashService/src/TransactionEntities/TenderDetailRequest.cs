/*
 * One tender entry for a merchant: tender ID, name and Reportable flag.
 */
namespace CashService.TransactionEntities
{
    public class TenderDetailRequest
    {
        public string MerchantId { get; set; }
        public bool Reportable { get; set; }
        public string TenderId { get; set; }
        public string TenderName { get; set; }
    }
}

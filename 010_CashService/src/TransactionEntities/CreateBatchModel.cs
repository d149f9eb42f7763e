/*
 * Carries merchant identity and contact strings, plus first and last gateway transaction ids as
 * ints, with no checks.
 */
using System.Web;

namespace CashService.TransactionEntities
{
    public class CreateBatchModel
    {
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public string PhoneNumber { get; set; }
        public int firstGatewayTxId { get; set; }
        public int lastGatewayTxId { get; set; }
        public string ID { get; set; }
    }
}

/*
 * Logs one bank request per merchant: account and routing numbers, entity and case IDs, a Success
 * string rather than a bool, and an error code and message.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarBankRequest
    {
        public long ID { get; set; }
        public long? MerchantId { get; set; }
        public string AccountNumber { get; set; }
        public string EnityId { get; set; }
        public string RoutingNumber { get; set; }
        public string CaseNumber { get; set; }
        public string Success { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
    }
}

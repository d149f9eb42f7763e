/*
 * Records one terminal ID response: order, merchant and terminal identifiers, status with details,
 * platform, correlation and request IDs, all as strings. LastUpdatedDate is nullable, so a row may
 * carry no timestamp.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PFACTerminalIdResponse
    {
        public int ID { get; set; }
        public string PFACOrderId { get; set; }
        public string PFACMerchantId { get; set; }
        public string PFACTerminalId { get; set; }
        public string Status { get; set; }
        public string MerchantIdentifier { get; set; }
        public string StatusDetails { get; set; }
        public string PlatformCd { get; set; }
        public string CorrelationId { get; set; }
        public string NashvilleMid { get; set; }
        public string FdposRequestId { get; set; }
        public string ProductId { get; set; }
        public DateTime? LastUpdatedDate { get; set; }
    }
}

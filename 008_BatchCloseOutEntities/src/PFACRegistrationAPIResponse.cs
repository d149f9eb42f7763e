/*
 * Logs one registration API reply per merchant and location: the Code and Message returned, the
 * Method called, and when it was recorded.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PFACRegistrationAPIResponse
    {
        public long ID { get; set; }
        public long? MerchantId { get; set; }
        public int? LocationNumber { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Method { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}

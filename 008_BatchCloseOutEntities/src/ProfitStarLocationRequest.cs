/*
 * Logs one location request by case number with its Success text, entity ID and bank numbers, and
 * carries a navigation to MerchantBasicInformation beside the nullable MerchantId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarLocationRequest
    {
        public long ID { get; set; }
        public string CaseNumber { get; set; }
        public string Success { get; set; }
        public DateTime? CreatedDate { get; set; }
        public long? MerchantId { get; set; }
        public string EnityId { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }

        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}

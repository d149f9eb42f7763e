/*
 * A location record with entity, provider and location identifiers, names, routing number and
 * status code; LocationEnabled is nullable, so an unknown state reads as null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarLocation
    {
        public long ID { get; set; }
        /// <summary>
        /// Only the last four account digits are kept, unlike the request rows, which hold a full
        /// AccountNumber.
        /// </summary>
        public string AccountNumberLast4 { get; set; }
        public string AccountType { get; set; }
        public string CustServProviderId { get; set; }
        public string CustomerLocationNumber { get; set; }
        public string EntityId { get; set; }
        public bool? LocationEnabled { get; set; }
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public string MerchantName { get; set; }
        public string RoutingNumber { get; set; }
        public string StatusCode { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}

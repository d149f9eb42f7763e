/*
 * A merchant record with boarding reference, entity and provider IDs, an enabled flag and a status
 * code, owning a set of ProfitStarMerchantLocation children.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarMerchant
    {
        public ProfitStarMerchant()
        {
            // Starts empty so locations can be added right away without a null check.
            ProfitStarMerchantLocations = new HashSet<ProfitStarMerchantLocation>();
        }

        public long ID { get; set; }
        public long? MerchantId { get; set; }
        public string BoardingRefId { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public string CustServProviderId { get; set; }
        public string EntityId { get; set; }
        public bool? MerchantEnabled { get; set; }
        public string MerchantName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// LocationNumber is optional here, and each child location has its own.
        /// </summary>
        public int? LocationNumber { get; set; }

        public virtual ICollection<ProfitStarMerchantLocation> ProfitStarMerchantLocations { get; set; }
    }
}

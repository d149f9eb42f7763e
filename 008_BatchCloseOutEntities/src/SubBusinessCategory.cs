/*
 * Entity for a sub business category linked to one Industry and to a set of
 * MerchantProductOrService items.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class SubBusinessCategory
    {
        /// <summary>
        /// The collection starts as an empty HashSet, so a new instance can take items without a
        /// null check.
        /// </summary>
        public SubBusinessCategory()
        {
            this.MerchantProductOrServices = new HashSet<MerchantProductOrService>();
        }

        public int ID { get; set; }
        public int B_Cat_ID { get; set; }
        public string SubBusinessName { get; set; }
        public virtual Industry Industry { get; set; }
        public virtual ICollection<MerchantProductOrService> MerchantProductOrServices { get; set; }
    }
}

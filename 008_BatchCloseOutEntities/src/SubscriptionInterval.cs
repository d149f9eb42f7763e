/*
 * Lookup entity with an Id and SubscriptionInterval1 text, listing the SubscriptionDetail rows
 * that refer to it.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class SubscriptionInterval
    {
        /// <summary>
        /// An empty HashSet keeps the collection non-null on new instances.
        /// </summary>
        public SubscriptionInterval()
        {
            this.SubscriptionDetails = new HashSet<SubscriptionDetail>();
        }

        public int Id { get; set; }
        public string SubscriptionInterval1 { get; set; }
        public virtual ICollection<SubscriptionDetail> SubscriptionDetails { get; set; }
    }
}

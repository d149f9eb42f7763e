/*
 * Entity holding a card number, expiration, Amount and IsRecurring/IsInstallment flags for one
 * subscription. It refers to a SubscriptionDetail through SubscriptionDetailId, optionally to
 * BillingInformation, and owns a set of Occurance records.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class Subscription
    {
        /// <summary>
        /// Occurances starts as an empty HashSet, so a new instance can take added records without
        /// a null check.
        /// </summary>
        public Subscription()
        {
            this.Occurances = new HashSet<Occurance>();
        }

        public int Id { get; set; }
        public Nullable<int> userId { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public Nullable<bool> IsInstallment { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationDate { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, so an unset value reads as 0 rather than null.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// This field is non-nullable, unlike CustomerBillingId, so every instance carries a detail
        /// id next to the SubscriptionDetail navigation.
        /// </summary>
        public int SubscriptionDetailId { get; set; }
        public Nullable<int> CustomerBillingId { get; set; }
        public Nullable<bool> SubscriptionCompleted { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastUpdate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual BillingInformation BillingInformation { get; set; }
        public virtual ICollection<Occurance> Occurances { get; set; }
        public virtual SubscriptionDetail SubscriptionDetail { get; set; }
    }
}

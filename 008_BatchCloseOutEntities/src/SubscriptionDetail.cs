/*
 * Schedule definition that many Subscription rows can share. Its end is described by IsNoEndDate,
 * SubscriptionEndDate or SubscriptionEndAfter. Its repeat pattern is described by
 * IsSubscriptionMonthWise, SubscriptionIntevalId, IntervalDays, Interval, or the custom list
 * strings when IsCustomSubscription is set. Every one of these fields is nullable, so none is
 * required by this class.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class SubscriptionDetail
    {
        /// <summary>
        /// Subscriptions starts as an empty HashSet, so the reverse side of the link is never null
        /// on a new object.
        /// </summary>
        public SubscriptionDetail()
        {
            this.Subscriptions = new HashSet<Subscription>();
        }

        public int Id { get; set; }
        public string SubscriptionName { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
        public Nullable<bool> IsSubscriptionMonthWise { get; set; }
        /// <summary>
        /// This nullable id sits beside the SubscriptionInterval navigation and is used as it
        /// stands.
        /// </summary>
        public Nullable<int> SubscriptionIntevalId { get; set; }
        public Nullable<int> IntervalDays { get; set; }
        public Nullable<System.DateTime> SubscriptionStartDate { get; set; }
        public Nullable<bool> IsNoEndDate { get; set; }
        public Nullable<System.DateTime> SubscriptionEndDate { get; set; }
        public Nullable<int> SubscriptionEndAfter { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<int> SubscriptionTypeId { get; set; }
        public Nullable<int> Interval { get; set; }
        public Nullable<bool> IsCustomSubscription { get; set; }
        /// <summary>
        /// The month, week, date and day lists are plain strings. Their format is neither defined
        /// nor checked here.
        /// </summary>
        public string CustomMonthList { get; set; }
        public string CustomWeekList { get; set; }
        public string CustomDateList { get; set; }
        public string CustomDaysList { get; set; }
        public virtual SubscriptionInterval SubscriptionInterval { get; set; }
        public virtual ICollection<Subscription> Subscriptions { get; set; }
    }
}

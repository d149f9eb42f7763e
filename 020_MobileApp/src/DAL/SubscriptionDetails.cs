/*
 * Describes a subscription plan. Its schedule is either month-wise or set by interval days, with a
 * start date and either an end date, an end-after count or no end. It also holds a type and custom
 * month, week, date and day lists stored as strings. Each plan links to one SubscriptionIntervals
 * row and owns a collection of Subscriptions. The constructor starts that collection as an empty
 * HashSet, so callers can add to it without a null check.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class SubscriptionDetails
    {
        /// <summary>
        /// CA2214 is silenced because the constructor assigns the virtual Subscriptions property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SubscriptionDetails()
        {
            this.Subscriptions = new HashSet<Subscriptions>();
        }
    
        public int Id { get; set; }
        public string SubscriptionName { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
        public Nullable<bool> IsSubscriptionMonthWise { get; set; }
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
        public string CustomMonthList { get; set; }
        public string CustomWeekList { get; set; }
        public string CustomDateList { get; set; }
        public string CustomDaysList { get; set; }
    
        public virtual SubscriptionIntervals SubscriptionIntervals { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<Subscriptions> Subscriptions { get; set; }
    }
}

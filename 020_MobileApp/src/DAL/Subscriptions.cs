/*
 * Records one customer subscription: card number and expiry, amount, recurring and installment
 * flags, completion and active state, and created and updated timestamps. It carries
 * SubscriptionDetailId alongside the SubscriptionDetails navigation, links to BillingInformation,
 * and holds a collection of Occurance rows, which the constructor starts as an empty HashSet.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Subscriptions
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Subscriptions()
        {
            this.Occurance = new HashSet<Occurance>();
        }
    
        public int Id { get; set; }
        public Nullable<int> userId { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public Nullable<bool> IsInstallment { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationDate { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, unlike the nullable flags around it, so every instance
        /// holds a value, 0 by default.
        /// </summary>
        public decimal Amount { get; set; }
        public int SubscriptionDetailId { get; set; }
        public Nullable<int> CustomerBillingId { get; set; }
        public Nullable<bool> SubscriptionCompleted { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastUpdate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual BillingInformation BillingInformation { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<Occurance> Occurance { get; set; }
        public virtual SubscriptionDetails SubscriptionDetails { get; set; }
    }
}

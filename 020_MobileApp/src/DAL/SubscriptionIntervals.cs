/*
 * Lookup row naming a subscription interval, with a collection of the SubscriptionDetails linked
 * to it. The constructor seeds that collection as an empty HashSet.
 */
namespace MobileApp.DAL
{
    using System.Collections.Generic;
    
    public class SubscriptionIntervals
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SubscriptionIntervals()
        {
            this.SubscriptionDetails = new HashSet<SubscriptionDetails>();
        }
    
        public int Id { get; set; }
        public string SubscriptionInterval { get; set; }
    
        /// <summary>
        /// CA2227 is suppressed because this collection keeps a public setter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<SubscriptionDetails> SubscriptionDetails { get; set; }
    }
}

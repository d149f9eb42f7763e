/*
 * Holds one billing record: an id, a customer ID, contact fields, a second set of name and address
 * fields suffixed _S, a nullable creation date and the linked Subscriptions.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    using System.Collections.Generic;
    
    public class BillingInformation
    {
        public BillingInformation()
        {
            // Starts the collection empty rather than null, so callers can add or enumerate at
            // once; as a HashSet it drops any entry equal to one already present.
            this.Subscriptions = new HashSet<Subscriptions>();
        }

        public int id { get; set; }
        public string CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string FirstName_S { get; set; }
        public string LastName_S { get; set; }
        public string Company_S { get; set; }
        public string Address_S { get; set; }
        public string City_S { get; set; }
        public string State_S { get; set; }
        public string ZIP_S { get; set; }
        public string Country_S { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
    
        public virtual ICollection<Subscriptions> Subscriptions { get; set; }
    }
}

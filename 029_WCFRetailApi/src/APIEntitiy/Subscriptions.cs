/*
 * Plain data record for one subscription charge: card number and expiry held as strings, a
 * required decimal Amount, recurring, installment, completed and active flags, and links to a
 * BillingInformation and a SubscriptionDetails.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class Subscriptions
    {
        public int Id { get; set; }
        public Nullable<int> userId { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public Nullable<bool> IsInstallment { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Non-nullable int, so it reads 0 when never set; it sits beside the SubscriptionDetails
        /// reference, and this class does not check that the two agree.
        /// </summary>
        public int SubscriptionDetailId { get; set; }
        public Nullable<int> CustomerBillingId { get; set; }
        public Nullable<bool> SubscriptionCompleted { get; set; }
        public Nullable<System.DateTime> DateCreated { get; set; }
        public Nullable<System.DateTime> DateLastUpdate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual BillingInformation BillingInformation { get; set; }
        public virtual SubscriptionDetails SubscriptionDetails { get; set; }
    }
}

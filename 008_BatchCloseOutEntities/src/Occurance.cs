namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Occurance
    {
        /// <summary>
        /// One scheduled run of a Subscription.
        /// </summary>
        public int Id { get; set; }
        public int SubscriptionId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Ordinal of this run within its subscription.
        /// </summary>
        public int OccuranceNumber { get; set; }
        public System.DateTime OccuranceExecutionDate { get; set; }
        public int transactionId { get; set; }
        public string ResponseStatus { get; set; }
    
        /// <summary>
        /// Navigation property matching SubscriptionId.
        /// </summary>
        public virtual Subscription Subscription { get; set; }
    }
}

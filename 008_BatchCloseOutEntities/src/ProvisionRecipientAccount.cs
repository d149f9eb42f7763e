/*
 * Stores one provisioned recipient account per batch, with merchant, identity, verification and
 * profile references as strings, and is tied to a BatchDetail.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProvisionRecipientAccount
    {
        public int id { get; set; }
        public string merchantid { get; set; }
        public long BatchId { get; set; }
        public string ProvisionRecipientAccount1 { get; set; }
        public string application { get; set; }
        public string identity { get; set; }
        public string verification { get; set; }
        public string merchant_profile { get; set; }
        public string processor { get; set; }
        /// <summary>
        /// The four enable flags are nullable, so null is a third state beside true and false.
        /// </summary>
        public bool? processing_enabled { get; set; }
        public bool? settlement_enabled { get; set; }
        public bool? gross_settlement_enabled { get; set; }
        public bool? creating_transfer_from_report_enabled { get; set; }
        /// <summary>
        /// created_at and updated_at are non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public string onboarding_state { get; set; }

        public virtual BatchDetail BatchDetail { get; set; }
    }
}

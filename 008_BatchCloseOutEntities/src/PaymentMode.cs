/*
 * Names a payment mode and links it to the chargeback and transaction detail rows that use it.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;

    public class PaymentMode
    {
        public PaymentMode()
        {
            // Both collections start empty so a new instance can be added to without null checks.
            this.BatchChargebackDetails = new HashSet<BatchChargebackDetail>();
            this.BatchTransactionDetails = new HashSet<BatchTransactionDetail>();
        }

        public int ID { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, unlike the nullable ModifiedDate.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
    
        public virtual ICollection<BatchChargebackDetail> BatchChargebackDetails { get; set; }
        public virtual ICollection<BatchTransactionDetail> BatchTransactionDetails { get; set; }
    }
}

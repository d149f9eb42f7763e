/*
 * Describes a named payment category with an icon path and keyed and swiped percentages, linked to
 * many MerchantPaymentCategory rows.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;

    public class PaymentCategory
    {
        public PaymentCategory()
        {
            // Starts the collection empty so a new instance can be added to without a null check;
            // the public setter can still replace it with null.
            this.MerchantPaymentCategories = new HashSet<MerchantPaymentCategory>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string IconPath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<decimal> KeyedPercent { get; set; }
        public Nullable<decimal> SwippedPercent { get; set; }

        public virtual ICollection<MerchantPaymentCategory> MerchantPaymentCategories { get; set; }
    }
}

/*
 * A device offered for payment, with its price, description and a payment code. It has no merchant
 * key.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantDevicePayment
    {
        public long ID { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// Price is text and is not parsed here.
        /// </summary>
        public string Price { get; set; }
        public string Description { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// Non-nullable, so it is DateTime.MinValue until set, while ModifiedDate stays null.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string PaymentCode { get; set; }
    }
}

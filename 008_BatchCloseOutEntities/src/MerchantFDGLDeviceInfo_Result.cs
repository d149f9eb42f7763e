/*
 * A row shape for one delivered device, with its type, maker, quantity, serial number and lease
 * amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantFDGLDeviceInfo_Result
    {
        /// <summary>
        /// Non-nullable here, unlike the nullable id in MerchantFDGLDeliveryList_Result.
        /// </summary>
        public long id { get; set; }
        public Nullable<System.DateTime> DeliverytDate { get; set; }
        public string EquipmentType { get; set; }
        /// <summary>
        /// Lease_Amt and Quantity are both nullable, so either may be missing.
        /// </summary>
        public Nullable<decimal> Lease_Amt { get; set; }
        public string Manufacturer { get; set; }
        public string country { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string Serialnumber { get; set; }
    }
}

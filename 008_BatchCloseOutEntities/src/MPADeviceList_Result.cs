/*
 * Holds one row of a device list result; every property is nullable or a reference type, so any
 * column may be absent.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MPADeviceList_Result
    {
        public Nullable<long> id { get; set; }
        public string Model { get; set; }
        public Nullable<int> Qty { get; set; }
        public string Country { get; set; }
        public string BillingMethod { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<bool> ISCashDiscount { get; set; }
    }
}

/*
 * Carries three nullable device configuration flags, each of which can be true, false or unset.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePaymentDeviceMerchantConfigDetails
    {
        public Nullable<bool> IsAllowCardNotPresent { get; set; }
        public Nullable<bool> IsEbtactive { get; set; }
        public Nullable<bool> IsAllowManualEntry { get; set; }
    }
}

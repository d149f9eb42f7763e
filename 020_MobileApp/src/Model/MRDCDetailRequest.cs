/*
 * Plain data holder for a request that carries a user, phone, app and device details, a decimal
 * amount and front and rear images held as strings. It has no behavior or validation.
 */
namespace MobileApp.Model
{
    public class MRDCDetailRequest
    {
        public int UserId { get; set; }

        public string PhoneKey { get; set; }

        public string AppBundleId { get; set; }

        public string AppVersion { get; set; }

        public string DeviceModel { get; set; }

        public string DeviceSystemName { get; set; }

        public string DeviceSystemVersion { get; set; }

        public string Vendor { get; set; }

        /// <summary>
        /// Amount is decimal here, unlike the double Amount in MobileACHRequest.
        /// </summary>
        public decimal Amount { get; set; }

        public string FrontImage { get; set; }

        public string RearImage { get; set; }
    }
}

/*
 * Carries one item submission: the user and phone key, app and device details, the amount, front
 * and rear images as strings, and a latitude and longitude.
 */
namespace ACHProfitStar.ModelAch
{
    public class MRDCRequest
    {
        public int UserId { get; set; }
        public string PhoneKey { get; set; }
        public string AppBundleId { get; set; }
        public string AppVersion { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSystemName { get; set; }
        public string DeviceSystemVersion { get; set; }
        public string Vendor { get; set; }
        public decimal Amount { get; set; }
        public string FrontImage { get; set; }
        public string RearImage { get; set; }
        public double GeoLatitude { get; set; }
        public double GeoLongitude { get; set; }
    }
}

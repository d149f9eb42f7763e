
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// One check to add to a batch. The images are base64 text; CredentialsData is created with the request.
    /// </summary>
    public class AddItemReqst
    {
        public string RequestId { get; set; }
        public CredentialsData CredentialsData { get; set; } = new CredentialsData();
        public int UserId { get; set; }
        public decimal Amount { get; set; }
        public string BatchReference { get; set; }
        public string CustomerReference { get; set; }
        public string LocationReference { get; set; }
        public string FrontImage { get; set; }
        public string RearImage { get; set; }
        public ACHProfitStar.com.ProfitStarmRDC.GeoLocation GeoLocationData { get; set; }
        public string AppBundleId { get; set; }
        public string AppVersion { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSystemName { get; set; }
        public string DeviceSystemVersion { get; set; }
        public string Vendor { get; set; }
    }

    public class CredentialsData
    {
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
    }
}

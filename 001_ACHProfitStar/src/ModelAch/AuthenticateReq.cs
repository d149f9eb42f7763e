
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Mobile deposit sign-in request. StoreId, StoreKey and EntityId are filled from the merchant row, not taken from the caller.
    /// </summary>
    public class AuthenticateReq
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public string PhoneKey { get; set; }
        public string AppBundleId { get; set; }
        public string AppVersion { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSystemName { get; set; }
        public string DeviceSystemVersion { get; set; }
        public string Vendor { get; set; }
    }
}

namespace SolbeLix
{
    /// <summary>
    /// Gateway login sent with every request; the values are filled from the TortaNor settings
    /// before the call.
    /// </summary>
    public class Credentials
    {
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }
    }
}

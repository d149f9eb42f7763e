namespace GoogleWallet.Utils
{
    /// <summary>
    /// The Google Wallet issuer account read from the settings: service account id, the file
    /// name of its private key certificate, the application name and the issuer id.
    /// </summary>
    public class WobCredentials
    {
        public WobCredentials(string serviceAccountId, string serviceAccountPrivateKey, string applicationName, string issuerId)
        {
            ServiceAccountId = serviceAccountId;
            this.serviceAccountPrivateKey = serviceAccountPrivateKey;
            ApplicationName = applicationName;
            IssuerId = issuerId;
        }

        public string ServiceAccountId { get; set; }
        public string serviceAccountPrivateKey { get; set; }
        public string ApplicationName { get; set; }
        public string IssuerId { get; set; }
    }
}

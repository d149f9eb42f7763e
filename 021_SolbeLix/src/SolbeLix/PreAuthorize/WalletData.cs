using System;
using SolbeLix.PreAuthorize.PreAuthorizeResponse;
using log4net;

namespace SolbeLix.PreAuthorize
{
    /// <summary>
    /// Base class that contains variables in an apple pay or android pay JSON string
    /// </summary>
    public class WalletData
    {
        /// <summary>
        /// Holds the wallet (Apple Pay or Android Pay) payload fields as separate strings. Every
        /// field is optional and stays null when absent.
        /// </summary>
        public string Type { get; set; }
        public string Data { get; set; }
        public string EncryptedData { get; set; }
        public string Signature { get; set; }
        public string ApplicationData { get; set; }
        public string Version { get; set; }
        public string ApplicationDataHash { get; set; }
        public string EphemeralPublicKey { get; set; }
        public string PublicKeyHash { get; set; }
        /// <summary>
        /// This name is spelled TransactioID. The matching field in PinlessDebit.WalletData is
        /// TransactionId, so anything that maps between the two classes by name will skip this
        /// field.
        /// </summary>
        public string TransactioID { get; set; }
        public string MerchantIdentifier { get; set; }
        public string SpecialPayment { get; set; }
    }
}

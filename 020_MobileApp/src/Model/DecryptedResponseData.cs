/*
 * Plain holder for a decrypted payload string plus card descriptors (BIN response, card and
 * network types, country, level-2 and pinless-debit flags); it performs no decryption or checks.
 */
using System.Web;

namespace MobileApp.Model
{
    public class DecryptedResponseData
    {
        public string DecryptedData { get; set; }
        public string BinResponse { get; set; }
        public bool IsLevel2 { get; set; }
        public bool IsPinlessDebit { get; set; }
        public string CardType { get; set; }
        public string ActualCardType { get; set; }
        public string NetworkIndicator { get; set; }
        public string NetworkList { get; set; }
        public string CardCountry { get; set; }
    }
}

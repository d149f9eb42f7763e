/*
 * Receives decrypted Apple Pay payment data; the JsonProperty attributes map the camel-case JSON
 * keys onto Pascal-case properties.
 */
using Newtonsoft.Json;

namespace ECommerce.Business
{
    public class ApplePaymentData
    {
        [JsonProperty("onlinePaymentCryptogram")]
        public string OnlinePaymentCryptogram { get; set; }

        [JsonProperty("eciIndicator")]
        public string EciIndicator { get; set; }
    }
}

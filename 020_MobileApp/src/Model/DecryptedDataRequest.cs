/*
 * Request carrying ICData, a KSNValue and an integer Type, together with merchant, user, card
 * number and payment device identifiers.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DecryptedDataRequest
    {
        public string ICData { get; set; }
        public int Type { get; set; }
        public string KSNValue { get; set; }
        public string MerchantID { get; set; }
        public int UserID { get; set; }
        public string CardNumber { get; set; }
        public string PaymentDeviceID { get; set; }
        public string PaymentDeviceName { get; set; }
    }
}

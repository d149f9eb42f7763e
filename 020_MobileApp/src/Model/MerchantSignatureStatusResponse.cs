/*
 * Holds signature state: two flags that default to false and an int id that defaults to 0.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class MerchantSignatureStatusResponse
    {
        public bool IsSignatureScreenDisplay { get; set; }
        public bool IsMerchantSignatureSet { get; set; }
        public int MerchantSignatureStatusId { get; set; }
    }
}

/*
 * Asks to close the batch named by BatchReference, with phone key, security token, request id and
 * a RequestDate typed as DateTime.
 */
using System;

namespace ACHProfitStar.ModelAch
{
    public class UpdateBatchCloseRequest
    {
        public DateTime RequestDate { get; set; }
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string BatchReference { get; set; }
    }
}

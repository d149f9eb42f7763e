/*
 * Pairs a message, string status code and status with a list of SubmittedTransactionResponse
 * entries.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetSubmittedTransactionResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<SubmittedTransactionResponse> ResponseData { get; set; }
    }
}

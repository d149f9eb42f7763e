/*
 * Row recording an API response with merchant, batch and batch transaction ids, status, method
 * name, message, amount and time; merchantId is lower-case, so references must match that
 * spelling.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FinixPushToCardErrorResponse
    {
        public int Id { get; set; }
        public string merchantId { get; set; }
        public string BatchId { get; set; }
        public string BatchTransactionId { get; set; }
        public string Status { get; set; }
        public string ApiMethod { get; set; }
        public string Message { get; set; }
        public DateTime? CreatedDate { get; set; }
        public decimal? Amount { get; set; }
    }
}

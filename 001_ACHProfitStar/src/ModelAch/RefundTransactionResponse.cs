/*
 * Reports a refund's outcome: a Success flag, a response code and message, a reference number, an
 * ActualDate and OriginatedAs text.
 */
namespace ACHProfitStar.ModelAch
{
    public class RefundTransactionResponse
    {
        public string ReferenceNumber { get; set; }
        public bool Success { get; set; }
        public string ResponseCode { get; set; }
        public System.DateTime ActualDate { get; set; }
        public string ResponseMessage { get; set; }
        public string OriginatedAs { get; set; }
    }
}

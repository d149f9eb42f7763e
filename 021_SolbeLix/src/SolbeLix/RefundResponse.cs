/*
 * Result of a refund. The constructor creates an empty StatusResponse, so callers can set its
 * fields without a null check.
 */
namespace SolbeLix
{
    public class RefundResponse
    {
        public RefundResponse()
        {
            StatusResponse = new CalvoVia.Model.StatusResponse();
        }

        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public int CurrentId { get; set; }
        public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

/*
 * Result of a reversal, like the refund result but without an approval code; StatusResponse starts
 * as an empty instance.
 */
namespace SolbeLix
{
    public class ReverseResponse
    {
        public ReverseResponse()
        {
            StatusResponse = new CalvoVia.Model.StatusResponse();
        }

        public string TranId { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public int CurrentId { get; set; }
        public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

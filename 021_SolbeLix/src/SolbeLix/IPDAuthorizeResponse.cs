/*
 * Holds the result of an IPD authorization: approval code, transaction id, network, CVN and AVS
 * results, remaining balance, approved amount and its currency, response code, a current id and
 * error fields.
 */
namespace SolbeLix
{
    public class IPDAuthorizeResponse
    {

		/// <summary>
		/// Creates StatusResponse in the constructor, so it is not null right after construction
		/// and callers can set its members without creating it first.
		/// </summary>
		public IPDAuthorizeResponse() 
		{
			StatusResponse = new CalvoVia.Model.StatusResponse();
		}

        public string ApprovalCode { get; set; }
        public string TranId { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

        public string Network { get; set; }
        public string CVN { get; set; }
        public string AVS { get; set; }
        public int RemainingBalance { get; set; }
        public int ApprovedAmount { get; set; }
        public string BalanceCurrencyCode { get; set; }
        public string ResponseCode { get; set; }
        public int CurrentId { get; set; }
		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

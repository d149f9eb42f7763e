/*
 * Holds the result of a pinless debit: transaction id, approval and response codes, OTP, CVN and
 * AVS results, network, approved amount, local time string, a current id and error fields.
 */
namespace SolbeLix
{
    public class PinlessDebitResponse
    {
		/// <summary>
		/// Creates StatusResponse, so it is not null right after construction.
		/// </summary>
		public PinlessDebitResponse() 
		{
				StatusResponse = new CalvoVia.Model.StatusResponse();
		}

        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
        public string OTP { get; set; }
        public string CVN { get; set; }
        public string AVS { get; set; }

        public string Network { get; set; }
        public int ApprovedAmount { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string LocalDateTime { get; set; }

        public int CurrentId { get; set; }
		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

/*
 * Holds the result of a card verification: transaction id, approval and response codes, OTP, CVN
 * and AVS results, network, a current id and error fields.
 */
namespace SolbeLix
{
    public class VerifyCardResponse
    {

		/// <summary>
		/// Creates StatusResponse here, so it is not null after construction.
		/// </summary>
		public VerifyCardResponse() 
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
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

        public int CurrentId { get; set; }
		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

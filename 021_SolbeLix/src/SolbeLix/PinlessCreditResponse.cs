/*
 * Holds the result of a pinless credit: transaction id, approval and response codes, CVN and AVS
 * results, network, a local time string, a FastFunds bool and error fields.
 */
namespace SolbeLix
{
    public class PinlessCreditResponse
    {
		/// <summary>
		/// StatusResponse is created here, so it is not null after construction.
		/// </summary>
		public PinlessCreditResponse() 
		{
			StatusResponse = new CalvoVia.Model.StatusResponse();
		}

        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
        public string CVN { get; set; }
        public string AVS { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

        public string LocalDateTime { get; set; }
        public bool FastFunds { get; set; }

		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

/*
 * Holds the initiate result, with a current id, transaction id, an AccuId and error fields; the
 * constructor creates StatusResponse, so it is not null after construction.
 */
namespace SolbeLix
{
    public class InitiateResponse
    {
        public int  CurrentId { get; set; }
        public string TranId { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string AccuId { get; set; }

		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
        public InitiateResponse() 
		{
			StatusResponse = new CalvoVia.Model.StatusResponse();
		}
    }
}

/*
 * Holds the result of a status lookup: a History record, AVS and CVN results and error fields; the
 * constructor makes StatusResponse non-null from the start.
 */
namespace SolbeLix.TransactionStatus
{
    public class TransactionStatusResponse
    {
		public TransactionStatusResponse() 
		{
			StatusResponse = new CalvoVia.Model.StatusResponse();
		}

        public History History { get; set; }
        public string AVS { get; set; }
        public string CVN { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }


}

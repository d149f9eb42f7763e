/*
 * Returns one card transaction's result: response and auth codes, id, date as text, amount, system
 * trace and order number, plus TokenStatus and ErrorMessage.
 */
namespace WCFRetailApi.TransactionEntities.Request_Response
{

    public class TransactionApiResponse
    {
        public string TokenStatus { get; set; }
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public string TransactionDate { get; set; }
        public string AuthCode { get; set; }
        public double TransactionAmount { get; set; }
        public string ErrorMessage { get; set; }    
        
        public string ApprovedOrDeclinedMessage { get; set; }
        public int SystemTrace { get; set; }
        public string OrderNumber { get; set; }
    }
}

/*
 * Holds the tokens, reference number and amount that are sent together in a refund request.
 */
namespace MobileApp.Model.AthmovilModel
{
    public class SetATHMovilRefundRequest
    {
        public string publicToken { get; set; }
        public string privateToken { get; set; }
        public string referenceNumber { get; set; }
        public string amount { get; set; }
    }
}

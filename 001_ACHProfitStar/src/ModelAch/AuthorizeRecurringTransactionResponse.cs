
namespace ACHProfitStar.ModelAch
{
    public class AuthorizeRecurringTransactionResponse
    {
        public string ReferenceNumber { get; set; }
        public bool Success { get; set; }
        public string ResponseMessage { get; set; }
        public System.DateTime ActualDate { get; set; }
        public string ResponseCode { get; set; }
        public string OriginatedAs { get; set; }
        public string TransId { get; set; }
        public int Id { get; set; }
        public System.DateTime? StartDate { get; set; }
        public System.DateTime NextRunDate { get; set; }
    }
}


namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Id is the ACHTransactionsInfo row saved for the attempt.
    /// </summary>
    public class AuthorizeTransactionResponse
    {
        public string ReferenceNumber { get; set; }
        public bool Success { get; set; }
        public string ResponseMessage { get; set; }
        public System.DateTime ActualDate { get; set; }
        public string ResponseCode { get; set; }
        public string OriginatedAs { get; set; }
        public string TransId { get; set; }
        public int Id { get; set; }
        public string Error { get; set; }
    }
}

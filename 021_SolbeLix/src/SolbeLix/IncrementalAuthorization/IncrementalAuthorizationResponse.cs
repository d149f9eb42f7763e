namespace SolbeLix.IncrementalAuthorization
{
    /// <summary>
    /// Outcome of an incremental authorization; ErrorCode shows the transaction outcome.
    /// </summary>
    public class IncrementalAuthorizationResponse
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
    }
}

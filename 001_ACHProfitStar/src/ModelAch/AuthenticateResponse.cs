
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Sign-in result: the session keys, and the last multi-factor question when one is asked.
    /// </summary>
    public class AuthenticateResponse
    {
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string OwnerId { get; set; }
        public bool PromptTermsAndConditions { get; set; }
        public string Answer { get; set; }
        public string Id { get; set; }
        public string Question { get; set; }
        public string TransactionId { get; set; }
        public string RequestId { get; set; }
        public string Status { get; set; }
        public string ResultMessage { get; set; }
    }
}

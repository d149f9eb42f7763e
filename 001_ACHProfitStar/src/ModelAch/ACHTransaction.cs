namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// The bank-account part of a TransactionReqACHCard. TransactionAmount is text and is
    /// converted to decimal when the ACH request is built.
    /// </summary>
    public class ACHTransaction
    {
        public string AccountType { get; set; }
        public string CompanyName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string TransactionAmount { get; set; }
    }

    /// <summary>
    /// The card part of a TransactionReqACHCard; every field is sent as text.
    /// </summary>
    public class CardTransaction
    {
        public string TransactionAmount { get; set; }
        public string CardNumber { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public string CVV { get; set; }
    }
}

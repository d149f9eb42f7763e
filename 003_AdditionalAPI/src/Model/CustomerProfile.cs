namespace AdditionalAPI.Model
{
    /// <summary>
    /// Customer profile sent to CreateCustomerProfile and AddMultipleCOFAndAOH: contact details
    /// under billTo, card and bank account under payment.
    /// </summary>
    public class CustomerProfile
    {
        public string email { get; set; }
        public PaymentProfiles paymentProfiles { get; set; }
    }

    public class PaymentProfiles
    {
        public BillTo billTo { get; set; }
        public Payment payment { get; set; }
    }

    /// <summary>
    /// UserId is not read from the request; the data layer fills it from the user found by
    /// MerchantId and TerminalId.
    /// </summary>
    public class BillTo
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string CompanyName { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
        public string phoneNumber { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int UserId { get; set; }
    }

    /// <summary>
    /// customerProfileId names an existing customer when more cards or accounts are added.
    /// </summary>
    public class Payment
    {
        public string customerProfileId { get; set; }
        public CreditCard creditCard { get; set; }
        public ACHDetailRequest ACHDetail { get; set; }
    }

    public class CreditCard
    {
        public string cardNumber { get; set; }
        public string expirationDate { get; set; }
        public string cardType { get; set; }
        public string cardIssuerType { get; set; }
        public bool isDefaultPayment { get; set; }
    }

    public class ACHDetailRequest
    {
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountType { get; set; }
        public string OperationType { get; set; }
        public string AccountHolderName { get; set; }
        public bool isDefaultPayment { get; set; }
        public bool IsBusinessAccount { get; set; }
    }

    /// <summary>
    /// Ids of the rows saved; ResponseMessage is "Success", "Failed" or the first check that
    /// failed. TokenExpirestatus is set instead when the Authorization token is refused.
    /// </summary>
    public class CreateCustomerProfileResponse
    {
        public string customerProfileId { get; set; }
        public string CardONFileId { get; set; }
        public string ACHDetailsONFileId { get; set; }
        public string ResponseMessage { get; set; }
        public string ResponseForCardMessage { get; set; }
        public string ResponseForAchDetailMessage { get; set; }
        public string TokenExpirestatus { get; set; }
    }
}

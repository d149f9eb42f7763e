/*
 * Plain string-only classes nest into a Validation object, whose order and payment sections hold
 * amount and card details in V-prefixed types that mirror the Enrollment shapes with fewer
 * sections. CheckGlobalBin is a separate one-field holder for a card number. Nothing is
 * initialised, so unset parts stay null.
 */
namespace AdditionalAPI.Model
{
    public class VAmountDetails
    {
        public string totalAmount { get; set; }
        public string currency { get; set; }
    }

    public class VCard
    {
        public string type { get; set; }
        public string number { get; set; }
        public string expirationMonth { get; set; }
        public string expirationYear { get; set; }
    }

    public class VClientReferenceInformation
    {
        public string code { get; set; }
    }

    public class VOrderInformation
    {
        public VAmountDetails amountDetails { get; set; }
    }

    public class VPaymentInformation
    {
        public VCard card { get; set; }
    }

    /// <summary>
    /// Carries only a transaction id and the signedPares string; no other authentication fields
    /// exist here.
    /// </summary>
    public class VConsumerAuthenticationInformation
    {
        public string authenticationTransactionId { get; set; }
        public string signedPares { get; set; }
    }

    public class Validation
    {
        public VClientReferenceInformation clientReferenceInformation { get; set; }
        public VOrderInformation orderInformation { get; set; }
        public VPaymentInformation paymentInformation { get; set; }
        public VConsumerAuthenticationInformation consumerAuthenticationInformation { get; set; }
    }
    public class CheckGlobalBin
    {
        public string CardNumber { get; set; }
    }
}

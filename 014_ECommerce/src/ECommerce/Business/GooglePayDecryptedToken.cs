/*
 * Shape of a decrypted Google Pay token: gateway merchant id, message id and expiry, and payment
 * method details with card number, expiry month and year, auth method, cryptogram and ECI
 * indicator. Property names match the decrypted JSON keys.
 */
namespace ECommerce.Business
{
    public class GooglePayDecryptedToken
    {
        public string gatewayMerchantId { get; set; }
        public string messageExpiration { get; set; }
        public string messageId { get; set; }
        public string paymentMethod { get; set; }
        public GooglePaymentMethodDetails paymentMethodDetails { get; set; }
    }

    public class GooglePaymentMethodDetails
    {
        public string expirationYear { get; set; }
        public string expirationMonth { get; set; }
        public string pan { get; set; }
        public string authMethod { get; set; }
        public string cryptogram { get; set; }
        public string eciIndicator { get; set; }
        public GooglePayAssuranceDetails assuranceDetails { get; set; }
    }
    /// <summary>
    /// Assurance flags, both false when the payload leaves them out.
    /// </summary>
    public class GooglePayAssuranceDetails
    { 
        public bool cardHolderAuthenticated { get; set; }
        public bool accountVerified { get; set; }
    
    }
}

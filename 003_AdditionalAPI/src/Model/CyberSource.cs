/*
 * Holds the data for one payer authentication exchange handled by CyberSourceServices.
 * GenerateAuthorizationRequest copies the outgoing order, card, billing and merchant fields into
 * the Enrollment body. GenerateValidation reuses the order, amount and card fields together with
 * the enrollment reply's transaction id and ACSData. Any field left null is dropped from the JSON,
 * so an optional field that is never set is never sent. TokenJWTResponse is what GenerateJWTToken
 * returns.
 */
namespace AdditionalAPI.Model
{
    /// <summary>
    /// Everything one 3-D Secure (payer authentication) round trip needs: the card, amount and
    /// billing details going out, and the authentication values (cavv, eci, xid, ucaf, acs url)
    /// coming back. GlobalHandler fills the reply fields in place.
    /// </summary>
    public class CyberSource
    {
        public string merchantId { get; set; }
        /// <summary>
        /// Sent as acquirerInformation.merchantId in the enrollment, while merchantName is sent
        /// both as requestorName and as merchantInformation.merchantName.
        /// </summary>
        public string MID { get; set; }
        public string UserId { get; set; }
        public string MccCode { get; set; }
        public string acquirerBin { get; set; }
        public string requestorId { get; set; }
        public string merchantName { get; set; }
        /// <summary>
        /// Becomes clientReferenceInformation.code in both the enrollment and the validation, so
        /// the two requests carry the same value.
        /// </summary>
        public string OrderNumber { get; set; }
        public string creditCardNumber { get; set; }
        public string cvCode { get; set; }
        /// <summary>
        /// Passed through unchanged as the card's expirationMonth; expityYear becomes
        /// expirationYear the same way.
        /// </summary>
        public string expityMonth { get; set; }
        public string expityYear { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// Kept as text and sent as totalAmount exactly as given, with no parsing or rounding.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string company { get; set; }
        public string email { get; set; }
        public string phoneNumber { get; set; }
        public string mobilePhone { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string buildingNumber { get; set; }
        public string district { get; set; }
        public string locality { get; set; }
        public string administrativeArea { get; set; }
        public string postalCode { get; set; }
        public string country { get; set; }
        public string overridePaymentMethod { get; set; }
        public string productCode { get; set; }
        public string messageCategory { get; set; }
        public string npaCode { get; set; }
        public string transactionMode { get; set; }
        public string JWTContainer { get; set; }
        public string JWTId { get; set; }
        public string referenceID { get; set; }
        public string sessionId { get; set; }
        /// <summary>
        /// The validation sends this back as authenticationTransactionId, so it has to be set from
        /// the enrollment reply before GenerateValidation is called.
        /// </summary>
        public string payerAuthEnrollReply_authenticationTransactionID { get; set; }
        public string payerAuthEnrollReply_acsURL { get; set; }
        public string payerAuthEnrollReply_paReq { get; set; }
        public bool IsPaymentValidated { get; set; }
        public bool IsACSUrlValidated { get; set; }
        /// <summary>
        /// Sent as signedPares in the validation request.
        /// </summary>
        public string ACSData { get; set; }
        public string ACSJwt { get; set; }
        public string token { get; set; }
        public string eci { get; set; }
        public string cavv { get; set; }
        public string ucaf { get; set; }
        public string XID { get; set; }
        public string UCAFIndicator { get; set; }
        public string Version3DS { get; set; }
        public string directoryServerTransactionId { get; set; }
    }

    /// <summary>
    /// Signed JWT that the payment page hands to the Cardinal Cruise script, and its id.
    /// </summary>
    public class TokenJWTResponse
    {
        public string JWT { get; set; }
        public string JWTId { get; set; }
    }
}

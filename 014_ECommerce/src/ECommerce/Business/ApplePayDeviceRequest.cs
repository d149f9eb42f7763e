/*
 * Carries one Apple Pay checkout sent from a device: the invoice number, shipping and billing
 * contacts, the payment token, and tip and signup-discount options. The nested lowercase classes
 * follow the field names of an Apple Pay payment token and contact, so a JSON payload with those
 * keys binds onto them directly. token.paymentData holds the encrypted blob in data, its signature
 * and the header used to decrypt it, while paymentMethod only describes the card.
 */
namespace ECommerce.Business
{
    public class ApplePayDeviceRequest
    {
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// shippingContact and billingContact are separate types with identical fields, so a field
        /// added to one must also be added to the other for both to keep matching the payload.
        /// </summary>
        public shippingContact shippingContact { get; set; }
        public billingContact billingContact { get; set; }
        public token token { get; set; }

        public decimal TipAmount { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public bool IsSignupDiscountRedeem { get; set; }

        public decimal SignupDiscountAmount { get; set; }
        
    }

    public class shippingContact
    {
        /// <summary>
        /// An array because a contact can carry several street lines; it stays null when the
        /// payload omits it.
        /// </summary>
        public string[] addressLines { get; set; }
        public string administrativeArea { get; set; }
        public string country { get; set; }
        public string countryCode { get; set; }
        public string emailAddress { get; set; }
        public string familyName { get; set; }
        public string givenName { get; set; }
        public string locality { get; set; }
        public string phoneNumber { get; set; }
        public string phoneticFamilyName { get; set; }
        public string phoneticGivenName { get; set; }
        public string postalCode { get; set; }
        public string subAdministrativeArea { get; set; }
        public string subLocality { get; set; }
    }
    public class billingContact
    {
        public string[] addressLines { get; set; }
        public string administrativeArea { get; set; }
        public string country { get; set; }
        public string countryCode { get; set; }
        public string emailAddress { get; set; }
        public string familyName { get; set; }
        public string givenName { get; set; }
        public string locality { get; set; }
        public string phoneNumber { get; set; }
        public string phoneticFamilyName { get; set; }
        public string phoneticGivenName { get; set; }
        public string postalCode { get; set; }
        public string subAdministrativeArea { get; set; }
        public string subLocality { get; set; }
    }
    /// <summary>
    /// ApplePayToken on EcommThreeDsecureTransactionRequest reuses this type, so a device token can
    /// be assigned there as it is.
    /// </summary>
    public class token
    {
        public paymentData paymentData { get; set; }
        public paymentMethod paymentMethod { get; set; }
        public string transactionIdentifier { get; set; }
    }
    public class paymentData
    {
        public string version { get; set; }
        public string data { get; set; }
        public string signature { get; set; }
        public Header header { get; set; }
    }
    public class paymentMethod
    {
        public string displayName { get; set; }
        public string network { get; set; }
        public string type { get; set; }
    }

    public class Header
    {
        /// <summary>
        /// These three values go with paymentData.data for decryption; ApplePayHeader holds the
        /// same three fields under Pascal-case names.
        /// </summary>
        public string ephemeralPublicKey { get; set; }
        public string publicKeyHash { get; set; }
        public string transactionId { get; set; }
    }
}

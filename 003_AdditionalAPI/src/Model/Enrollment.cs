/*
 * Defines plain property-bag classes that nest into one Enrollment object: Enrollment holds seven
 * sections, and AOrderInformation and APaymentInformation in turn hold the billing-address, amount
 * and card sections. No class has logic, constructors or defaults, so every unset section or field
 * stays null until a caller assigns it. Every leaf value is a string, amounts and dates included.
 */
namespace AdditionalAPI.Model
{
    public class AAmountDetails
    {
        /// <summary>
        /// The amount is kept as text, so its number format is whatever the caller writes; nothing
        /// here parses or checks it.
        /// </summary>
        public string totalAmount { get; set; }
        public string currency { get; set; }
    }
    public class ABillTo
    {
        public string country { get; set; }
        public string lastName { get; set; }
        public string address2 { get; set; }
        public string address1 { get; set; }
        public string postalCode { get; set; }
        public string locality { get; set; }
        public string administrativeArea { get; set; }
        public string firstName { get; set; }
        public string phoneNumber { get; set; }
        public string district { get; set; }
        public string buildingNumber { get; set; }
        public string company { get; set; }
        public string email { get; set; }
    }

    public class ACard
    {
        public string type { get; set; }
        public string number { get; set; }
        /// <summary>
        /// Month and year are separate strings with no range or digit-count checks in this class.
        /// </summary>
        public string expirationMonth { get; set; }
        public string expirationYear { get; set; }
    }

    public class AClientReferenceInformation
    {
        public string code { get; set; }
    }

    public class AOrderInformation
    {
        public ABillTo billTo { get; set; }
        public AAmountDetails amountDetails { get; set; }
    }

    public class APaymentInformation
    {
        public ACard card { get; set; }
    }

    public class AbuyerInformation
    {
        public string mobilePhone { get; set; }
    }

    /// <summary>
    /// All nine fields are free-form strings; this class sets none of them and enforces no required
    /// set.
    /// </summary>
    public class AConsumerAuthenticationInformation
    {
        public string transactionMode { get; set; }
        public string mcc { get; set; }
        public string messageCategory { get; set; }
        public string npaCode { get; set; }
        public string overridePaymentMethod { get; set; }
        public string productCode { get; set; }
        public string requestorId { get; set; }
        public string requestorName { get; set; }
        public string referenceId { get; set; }
    }

    public class AMerchantInformation
    {
        public string merchantName { get; set; }
    }
    public class AAcquirerInformation
    {
        public string acquirerBin { get; set; }
        public string merchantId { get; set; }
    }
    /// <summary>
    /// Root of the nested model; a caller must create each section object before setting fields
    /// inside it, since none is created here.
    /// </summary>
    public class Enrollment
    {
        public AClientReferenceInformation clientReferenceInformation { get; set; }
        public AOrderInformation orderInformation { get; set; }
        public APaymentInformation paymentInformation { get; set; }
        public AbuyerInformation buyerInformation { get; set; }
        public AConsumerAuthenticationInformation consumerAuthenticationInformation { get; set; }
        public AMerchantInformation merchantInformation { get; set; }
        public AAcquirerInformation acquirerInformation { get; set; }
    }
}

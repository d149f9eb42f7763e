using log4net;

namespace SolbeLix.OTPRequest
{    /// <summary>
     /// Base class that contains fields in a 3DSecure request.
     /// </summary>
    public class OTPRequest
    {
        /// <summary>
        /// Credentials whose key also signs SignatureHash.
        /// </summary>
        public Credentials Credentials { get; set; }
        public CardNumberInfo CardNumberInfo { get; set; }
        /// <summary>
        /// Amount as an int with no fraction. It defaults to 0.
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// Expiration date as a plain string.
        /// </summary>
        public string ExpirationDate { get; set; }
        /// <summary>
        /// Reference key sent with the request.
        /// </summary>
        public string ReferenceKey { get; set; }
        /// <summary>
        /// Phone number and phone country, each as a string.
        /// </summary>
        public string Phone { get; set; }
        public string PhoneCountry { get; set; }
        /// <summary>
        /// SignatureHash is computed using the private key acquired in the credentials
        /// </summary>
        public string SignatureHash { get; set; }
    }


    /// <summary>
    /// Base class that contains attributes of the OTPRequest response. ResponseCode and ErrorCode attributes shows the transaction outcome.
    /// </summary>
    public class OTPResponse
    {
        /// <summary>
        /// Spelled TranID here, while the other responses use TranId.
        /// </summary>
        public string TranID { get; set; }

        /// <summary>
        /// Check this for the outcome. This class has no ResponseCode.
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// Error message returned with the response.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}

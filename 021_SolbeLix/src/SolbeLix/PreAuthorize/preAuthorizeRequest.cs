/*
 * Describes a pre-authorize request: credentials, card number info, amount, expiry, currency,
 * optional reference key, custom fields, CVN and signature hash, along with AVS, merchant details
 * and extended data.
 */
using SolbeLix.PinlessCredit;

namespace SolbeLix.PreAuthorize
{
    public class PreAuthorizeRequest
    {
        public Credentials Credentials { get; set; }// Credentials	,Y
        public CardNumberInfo CardNumberInfo { get; set; } // string	CardNumber
        public int Amount { get; set; }	// 15, M
        public string ExpirationDate { get; set; }	// 4, M
        public string ReferenceKey { get; set; }	//50, O
        public string CurrencyCode { get; set; }	//3, M
        public string Custom1 { get; set; }  //256, O
        public string Custom2 { get; set; }  //256, O
        public string CVN { get; set; }  //20, O
        /// <summary>
        /// AVS and ExtendedData resolve to the PreAuthorize types, because C# searches the
        /// enclosing namespace before the names imported by using directives.
        /// </summary>
        public AVS AVS { get; set; }
        public MerchantDetails MerchantDetails { get; set; }
        public ExtendedData ExtendedData { get; set; }
        public string SignatureHash { get; set; }	// 130, O
    }
}

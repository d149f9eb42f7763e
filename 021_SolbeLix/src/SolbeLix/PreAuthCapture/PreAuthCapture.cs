using System.Linq;
using SolbeLix.PreAuthCapture.PreAuthCaptureRequest;
using System.Net;
using SolbeLix.PreAuthCapture.PreAuthCaptureResponse;
using log4net;

namespace SolbeLix.PreAuthCapture
{
    /// <summary>
    /// Base class that contains fields in an PreAuthCapture request.
    /// </summary>
    namespace PreAuthCaptureRequest
    {
        /// <summary>
        /// Optional extra data sent with a capture request. Any member left null is simply not
        /// supplied.
        /// </summary>
        public class ExtendedData
        {
            /// <summary>
            /// Level-2 tax details for the capture.
            /// </summary>
            public Level2Data Level2Data { get; set; }
            /// <summary>
            /// This field is applicable only for split shipments and should be passed along with TotalShipments field to indicate the shipment number.
            /// </summary>
            public string CurrentShipment { get; set; }
            /// <summary>
            /// This field is applicable only for split shipments and should be passed along with CurrentShipment field to indicate the total number of shipments.
            /// </summary>
            public string TotalShipments { get; set; }

        }

        /// <summary>
        /// Here TaxAmount is a string. PinlessDebit.Level2Data declares it as an int, so values
        /// must be converted when copying between the two.
        /// </summary>
        public class Level2Data
        {
            /// <summary>
            /// Tax indicator as a string code.
            /// </summary>
            public string TaxIndicator { get; set; }
            public string MerchantReferenceNumber { get; set; }
            public string MerchantTaxId { get; set; }
            public string OrderNumber { get; set; }
            /// <summary>
            /// This is a string in this class, unlike the int Amount on the request.
            /// </summary>
            public string TaxAmount { get; set; }
            public string DestinationPostalCode { get; set; }
            public string ProductDescription { get; set; }
        }


        /// <summary>
        /// Captures an earlier pre-authorization, which is identified by TranId.
        /// </summary>
        public class PreAuthCaptureRequest
        {
            /// <summary>
            /// Credentials whose private key is also used for SignatureHash.
            /// </summary>
            public Credentials Credentials { get; set; }
            /// <summary>
            /// TransactionId refers to the transaction want to capture.This was obtained from the response of the previously attempted PreAuthorize transaction.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// Amount is an int with no fractional part. An unset value is sent as 0.
            /// </summary>
            public int Amount { get; set; }
            /// <summary>
            /// species whether to retrieve a previous transaction using TranId
            /// </summary>
            public string ReferenceKey { get; set; }
            /// <summary>
            /// Currency of Amount.
            /// </summary>
            public string CurrencyCode { get; set; }
            /// <summary>
            /// Free-form custom values passed with the request.
            /// </summary>
            public string Custom1 { get; set; }
            public string Custom2 { get; set; }
            /// <summary>
            /// Merchant details for this request.
            /// </summary>
            public MerchantDetails MerchantDetails { get; set; }
            /// <summary>
            /// Optional. Leave it null when there is no level-2 or shipment data.
            /// </summary>
            public ExtendedData ExtendedData { get; set; }
            /// <summary>
            /// SignatureHash is computed using the private key acquired in the credentials
            /// </summary>
            public string SignatureHash { get; set; }
        }
    }



    namespace PreAuthCaptureResponse
    {
        /// <summary>
        /// Base class that contains attributes of the of the Pre-AuthCapture response. Error code shows the transaction outcome.
        /// </summary>
        public class PreAuthCaptureResponse
        {
            /// <summary>
            /// ApprovalCode of Pre-Authorization which was captured.
            /// </summary>
            public string ApprovalCode { get; set; }
            /// <summary>
            /// Check this together with ResponseCode to learn the capture outcome.
            /// </summary>
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Transaction id of this capture.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// Response code from the gateway.
            /// </summary>
            public string ResponseCode { get; set; }
            /// <summary>
            /// Plain string. It is not parsed here.
            /// </summary>
            public string LocalDateTime { get; set; }
        }
    }
}

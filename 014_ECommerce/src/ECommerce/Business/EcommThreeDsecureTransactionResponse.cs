/*
 * Outcome of a 3-D Secure transaction; every field is a string, including SystemTrace and
 * SurchargeAmount, which are numeric on the request.
 */
namespace ECommerce.Business
{   
        public class EcommThreeDsecureTransactionResponse
        {
            public string StatusCode { get; set; }

            public string SystemTrace { get; set; }

            public string StatusMessage { get; set; }

            public string Status { get; set; }

            public string SurchargeAmount { get; set; }

        public string ResponseMessage { get; set; }

    }
}

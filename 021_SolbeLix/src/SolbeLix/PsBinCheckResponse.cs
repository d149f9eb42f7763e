/*
 * Answers a BIN check with the same capability flags as the token check response, plus error
 * fields, a current id, FastFunds and OTP strings, and a StatusResponse created in the
 * constructor.
 */
namespace SolbeLix
{
    public class PSBINCheckResponse
    {
		/// <summary>
		/// The constructor makes sure StatusResponse starts out not null.
		/// </summary>
		public PSBINCheckResponse() 
		{
					StatusResponse = new CalvoVia.Model.StatusResponse();

		}

        public string BIN {get; set;}
        public bool InternetPinDebit { get; set; }
        public bool EcomEBTSNAP { get; set; }
        public bool EcomEBTCash { get; set; }
        public bool POSFlag { get; set; }
        public bool PinlessEcommerce { get; set; }
        public bool PinlessBillPay { get; set; }
        public bool OnDemandPaymentCredit { get; set; }
        public bool OnDemandPaymentDebit { get; set; }
        public bool PinlessA2ACredit { get; set; }
        public bool PinlessA2ADebit { get; set; }
        public bool PinlessPrePaidLoad { get; set; }
        public bool DualMessage { get; set; }
        public bool Recurring { get; set; }
        public bool CardVerify { get; set; }
        public bool POSPinlessDualMessageFlag { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public int CurrentId { get; set; }
        /// <summary>
        /// FastFunds is a string here, while PinlessCreditResponse keeps it as a bool, so the two
        /// values cannot be copied across directly.
        /// </summary>
        public string FastFunds { get; set; }
        public string OTP { get; set; }
		public CalvoVia.Model.StatusResponse StatusResponse { get; set; }
    }
}

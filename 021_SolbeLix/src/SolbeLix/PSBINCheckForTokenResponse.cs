/*
 * Answers a token BIN check: it echoes the token, gives its BIN, and holds one bool per payment
 * capability, such as internet PIN debit, EBT SNAP and cash, pinless, A2A, prepaid load, recurring
 * and card verify, plus error fields.
 */
namespace SolbeLix
{
    public class PSBINCheckForTokenResponse
    {
        public string Token { get; set; }
        public string BIN { get; set; }
        /// <summary>
        /// Each capability flag is false unless it is set.
        /// </summary>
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
    }
}

namespace SolbeLix.EbtRefund
{
    /// <summary>
    /// Refund of an EBT transaction named by TranId (027's EbtRefundApi).
    /// </summary>
    public class EbtRefundRequest
    {
        public Credentials Credentials { get; set; }
        public string TranId { get; set; }
        public int Amount { get; set; }
        public string ReferenceKey { get; set; }
        public string SignatureHash { get; set; }
    }
}

namespace SolbeLix.EbtReverse
{
    /// <summary>
    /// Reversal of an EBT transaction named by OriginalData (027's EbtReverseApi).
    /// </summary>
    public class EbtReverseRequest
    {
        public Credentials Credentials { get; set; }
        public OriginalData OriginalData { get; set; }
        public string ReferenceKey { get; set; }
        public MerchantDetails MerchantDetails { get; set; }
        public string SignatureHash { get; set; }
    }
}

namespace SolbeLix.POSCardlessDebit
{
    /// <summary>
    /// Base class that contains attributes of the NetworkResponseData
    /// </summary>
    public class NetworkResponseData
    {
        /// <summary>
        /// Network transaction id, time and response code, each as a string.
        /// </summary>
        public string AliPayTransId { get; set; }
        public string AliPayTransactionTime { get; set; }
        public string AliPayResponseCode { get; set; }
    }
}

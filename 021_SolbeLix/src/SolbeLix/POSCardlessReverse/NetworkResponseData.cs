namespace SolbeLix.POSCardlessReverse
{
    /// <summary>
    /// Base class that contains attributes of the NetworkResponseData
    /// </summary>
    public class NetworkResponseData
    {
        /// <summary>
        /// Network response codes. Unlike the debit version, this class has no transaction time.
        /// </summary>
        public string AliPayTransId { get; set; }
        public string AliPayResponseCode { get; set; }
        /// <summary>
        /// Response code for this wallet network.
        /// </summary>
        public string WeChatPayResponseCode { get; set; }
    }
}

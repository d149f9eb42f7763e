namespace QuickBooksOnline.QuickBooksModel
{
    /// <summary>
    /// For store quickbook api response data
    /// </summary>
    public class QuickBookStatusResponse
    {
        /// <summary>
        /// For status code
        /// </summary>
        public string StatusCode { get; set; }
        /// <summary>
        /// for store message
        /// </summary>
        public string Message { get; set; }
    }

}

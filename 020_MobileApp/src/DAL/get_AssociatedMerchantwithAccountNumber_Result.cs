namespace MobileApp.DAL
{
    /// <summary>
    /// The get_AssociatedMerchantwithAccountNumber_Result is the db model for get_AssociatedMerchantwithAccountNumber
    /// </summary>
    public class get_AssociatedMerchantwithAccountNumber_Result
    {
        /// <summary>
        /// One row per credit merchant id and user name pair the procedure returns.
        /// </summary>
        public string CreditMerchantId { get; set; }
        public string UserName { get; set; }
    }
}

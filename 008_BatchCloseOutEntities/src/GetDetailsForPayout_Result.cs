/*
 * Holds one merchant's bank account and routing numbers as strings, so leading zeros are kept.
 */
namespace BatchCloseOut.Entities
{
    public class GetDetailsForPayout_Result
    {
        public string MerchantID { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
               
    }
}

/*
 * Pairs a user and merchant id with one bank account and routing number.
 */
namespace MobileApp.DAL
{
    public class AchMerchantDetail
    {
        public int UserId { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string Merchantid { get; set; }
    }
}

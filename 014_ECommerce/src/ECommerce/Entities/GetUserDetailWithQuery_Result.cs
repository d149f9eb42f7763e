/*
 * Pairs a UserName with a MerchantID held as text rather than as a number.
 */
namespace ECommerce.Entities
{
    public class GetUserDetailWithQuery_Result
    {
        public string UserName { get; set; }
        public string MerchantID { get; set; }
    }
}

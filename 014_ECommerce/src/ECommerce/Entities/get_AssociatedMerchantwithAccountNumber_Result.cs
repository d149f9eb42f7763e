/*
 * Pairs a UserName with a CreditMerchantId held as a string.
 */
namespace ECommerce.Entities
{
    public class get_AssociatedMerchantwithAccountNumber_Result
    {
        public string CreditMerchantId { get; set; }
        public string UserName { get; set; }
    }
}

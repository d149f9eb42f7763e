/*
 * Pairs a credit merchant id with a user name.
 */
namespace GiftCardTransaction.Entities
{
    public class get_AssociatedMerchantwithAccountNumber_Result
    {
        public string CreditMerchantId { get; set; }
        public string UserName { get; set; }
    }
}

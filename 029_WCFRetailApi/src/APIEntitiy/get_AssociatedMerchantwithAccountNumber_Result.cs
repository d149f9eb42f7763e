/*
 * Pairs a credit merchant ID with a user name, both as strings.
 */
namespace WCFRetailApi.APIEntitiy
{
    public class get_AssociatedMerchantwithAccountNumber_Result
    {
        public string CreditMerchantId { get; set; }
        public string UserName { get; set; }
    }
}

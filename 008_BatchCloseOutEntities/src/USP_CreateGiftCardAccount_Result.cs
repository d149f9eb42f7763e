/*
 * Holds the id and number of one gift-card account, together with the merchant id and merchant
 * type tied to it.
 */
namespace BatchCloseOut.Entities
{
    public class USP_CreateGiftCardAccount_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
        public string MerchantId { get; set; }
        public string MerchantType { get; set; }
    }
}

/*
 * Holds one account's int id and its string account number.
 */
namespace GiftCardTransaction.Entities
{
    public partial class usp_GetAssociatedAccountNumberWithMerchantId_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

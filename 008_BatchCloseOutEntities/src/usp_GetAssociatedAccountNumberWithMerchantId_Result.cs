/*
 * Pairs an int AccountId with its AccountNumber string, both as plain properties.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetAssociatedAccountNumberWithMerchantId_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

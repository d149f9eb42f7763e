/*
 * Has the same shape as usp_GetAssociatedAccountNumberWithMerchantId_Result but is a distinct
 * type, not assignable to it.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetAssociatedAccountNumberWithMerchantId_new_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

/*
 * Holds one AccountId and AccountNumber pair; AccountNumber is a string.
 */
namespace ECommerce.Entities
{
    public partial class usp_GetAssociatedAccountNumberWithMerchantId_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

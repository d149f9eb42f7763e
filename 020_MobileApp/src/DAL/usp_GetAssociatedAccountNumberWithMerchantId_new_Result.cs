/*
 * Carries one account row with the same two properties as
 * usp_GetAssociatedAccountNumberWithMerchantId_Result: an int AccountId and an AccountNumber
 * string.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAssociatedAccountNumberWithMerchantId_new_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

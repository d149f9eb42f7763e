/*
 * Carries one account row: an int AccountId and its AccountNumber string.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAssociatedAccountNumberWithMerchantId_Result
    {
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
    }
}

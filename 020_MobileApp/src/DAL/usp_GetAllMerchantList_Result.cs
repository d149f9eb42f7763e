/*
 * Carries one merchant row with its name and number, both strings.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAllMerchantList_Result
    {
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
    }
}

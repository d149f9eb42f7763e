/*
 * Carries a merchant id and the logged-in user name for an inventory category request.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InventoryCategoryRequest
    {
        public string MerchantId { get; set; }
        public string LoggedInUserName { get; set; }
    }
}

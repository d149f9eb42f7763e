/*
 * Holds one user's UserName, UserId, CreditMerchantID, first and last name and BusinessName;
 * UserId is a plain int.
 */
namespace ECommerce.Entities
{
    public partial class usp_getBelviriaUserDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
    }
}

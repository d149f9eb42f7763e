/*
 * Holds one user row: a non-nullable int UserId and five string fields.
 */
namespace MobileApp.DAL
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

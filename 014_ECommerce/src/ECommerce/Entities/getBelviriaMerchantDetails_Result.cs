/*
 * Row type holding one merchant user's login name, id, credit merchant id, personal names and
 * business name.
 */
namespace ECommerce.Entities
{
    public partial class getBelviriaMerchantDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
    }
}

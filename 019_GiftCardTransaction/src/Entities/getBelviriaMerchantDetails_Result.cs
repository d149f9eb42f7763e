/*
 * Holds a merchant's user name and id, credit merchant id, first and last name, business name and
 * address; GiftCardMultiTerminalUserDetail_Result has the same properties.
 */
namespace GiftCardTransaction.Entities
{
    public class getBelviriaMerchantDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
    }
}

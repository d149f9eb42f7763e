/*
 * Holds one merchant's login name, user id, credit merchant and terminal ids, owner name, business
 * name and address as plain settable properties with no behaviour.
 */
namespace BatchCloseOut.Entities
{
    public class getBelviriaMerchantDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
       
    }
}

/*
 * Holds six fields: UserName, the int UserId, CreditMerchantID, FirstName, LastName and
 * BusinessName. Only UserId is a value type, and it reads as 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Minimal user row for usp_getBelviriaUserDetails.
    /// </summary>
    public class usp_getBelviriaUserDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
    }
}

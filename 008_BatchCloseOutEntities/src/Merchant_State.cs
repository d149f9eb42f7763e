/*
 * Plain data record for one state: a numeric id, its name and its code.
 */
namespace BatchCloseOut.Entities
{
    public partial class Merchant_State
    {
        public int stateid { get; set; }
        public string StateName { get; set; }
        public string StateCode { get; set; }
    }
}

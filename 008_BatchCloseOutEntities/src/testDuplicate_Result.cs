/*
 * Pairs a MerchantID string with a terminalid string, either of which may be null.
 */
namespace BatchCloseOut.Entities
{
    public class testDuplicate_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
}

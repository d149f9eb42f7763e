/*
 * Pairs a MerchantID with a terminalid, both strings, per result row.
 */
namespace MobileApp.DAL
{
    public class testDuplicate_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
}

/*
 * Pairs a merchant ID with a terminal ID, both as strings.
 */
namespace ECommerce.Entities
{
    public partial class USP_LargeSingletransaction_Result
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
    }
}

/*
 * Holds one username and email ID pair as plain strings.
 */
namespace ECommerce.Entities
{
    public partial class USP_MIDTIDForZendesk_Result
    {
        public string username { get; set; }
        public string emailid { get; set; }
    }
}

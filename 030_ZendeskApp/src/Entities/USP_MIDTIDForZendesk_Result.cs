/*
 * Holds one row returned by the USP_MIDTIDForZendesk stored procedure.
 */
namespace ZendeskApp.Entities
{
    public class USP_MIDTIDForZendesk_Result
    {
        public string username { get; set; }
        public string emailid { get; set; }
    }
}

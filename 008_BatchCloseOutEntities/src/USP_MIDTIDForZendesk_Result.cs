/*
 * Plain partial data holder pairing a username string with an emailid string.
 */
namespace BatchCloseOut.Entities
{
    public partial class USP_MIDTIDForZendesk_Result
    {
        public string username { get; set; }
        public string emailid { get; set; }
    }
}

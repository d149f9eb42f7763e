/*
 * Gathers the inputs for a ticket operation; the static import lets Status name the Enums.Status
 * type directly.
 */
using static ZendeskApp.Enums;

namespace ZendeskApp.Model
{
    public class RequestTicket
    {
        public string TicketID { get; set; } = null;
        public string MID { get; set; } = null;
        public string TID { get; set; } = null;
        public long PhoneNumber { get; set; } = 0;
        public string username { get; set; } = null;
        public string emailid { get; set; } = null;
        public string Subject { get; set; } = null;
        public bool  IsHTMLMessageBody { get; set; } = false;
        public string Message { get; set; } = null;
        public string Priority { get; set; } = null;
        public bool IsPublic { get; set; } = false;
        /// <summary>
        /// This has no initializer, so it defaults to 0, which is not a defined Status member
        /// (those run from 1 to 6). GetDescription returns null for it.
        /// </summary>
        public Status Status { get; set; }
        public string CountryCode { get; set; } = null;
        public string AppName { get; set; } = null;
       
        public string Language { get; set; }
    }
}

/*
 * One row from USP_GetTwilioAcDetails, which TwilioEntities calls without parameters; it carries
 * an account id and auth token.
 */
namespace TwilioMessageServices.Entities
{
    using System;
    
    public partial class USP_GetTwilioAcDetails_Result
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}

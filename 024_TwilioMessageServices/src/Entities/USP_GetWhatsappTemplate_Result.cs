/*
 * One row from USP_GetWhatsappTemplate, which TwilioEntities calls with an application name;
 * Created is null when no date is stored.
 */
namespace TwilioMessageServices.Entities
{
    using System;
    
    public partial class USP_GetWhatsappTemplate_Result
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public int MessageType { get; set; }
    }
}

/*
 * Holds one template entry with an id, name, text, nullable creation time and int message type,
 * without the ApplicationName that WhatsappTemplate has.
 */
namespace GiftCardTransaction.Entities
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

/*
 * Holds one template entry with an id, name, text, nullable creation time, int message type and
 * application name.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class WhatsappTemplate
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public int MessageType { get; set; }
        public string ApplicationName { get; set; }
    }
}

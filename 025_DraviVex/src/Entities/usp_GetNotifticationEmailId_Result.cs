/*
 * Holds the notification email address and a notification flag that may be null.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_GetNotifticationEmailId_Result
    {
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
    }
}

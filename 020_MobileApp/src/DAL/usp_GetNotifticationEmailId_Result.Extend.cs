/*
 * Pairs a notification email address with a nullable on/off flag.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetNotifticationEmailId_Result
    {
        
        public string NotificationEmailId { get; set; }

        
        public Nullable<bool> IsNotification { get; set; }
    }
}

/*
 * Holds a notification email address and an optional IsNotification flag that is null when unset.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetNotifticationEmailId_Result
    {
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
    }
}

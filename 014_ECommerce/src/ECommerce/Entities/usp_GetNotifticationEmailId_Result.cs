/*
 * Pairs a notification email string with a nullable flag. The flag can be null as well as true or
 * false, and nothing here links the two values.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetNotifticationEmailId_Result
    {
        #region Default Constructor
        public usp_GetNotifticationEmailId_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        #endregion
    }
    #endregion
}

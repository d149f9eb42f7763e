/*
 * Holds one login record, with the user name, a nullable login time, the device name and version,
 * and the app version, as plain properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileUserLoginHistory_Result
    {
        #region Default Constructor
        public usp_GetMobileUserLoginHistory_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string UserName { get; set; }
        /// <summary>
        /// LoggedinDateTime reads null when no time was set, not DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> LoggedinDateTime { get; set; }
        public string DeviceName { get; set; }
        public string DeviceVersion { get; set; }
        public string APPVersion { get; set; }
        #endregion
    }
    #endregion
}

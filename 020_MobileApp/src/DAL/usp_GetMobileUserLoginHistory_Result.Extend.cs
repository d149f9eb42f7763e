/*
 * Plain holder for one login history entry: user name, nullable login time, and device name,
 * device version and app version strings.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileUserLoginHistory_Result
    {
        public string UserName { get; set; }

        public Nullable<System.DateTime> LoggedinDateTime { get; set; }

        public string DeviceName { get; set; }

        public string DeviceVersion { get; set; }

        public string APPVersion { get; set; }
    }
}

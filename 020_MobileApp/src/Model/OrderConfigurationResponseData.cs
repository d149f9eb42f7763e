/*
 * Repeats the four flags of OrderConfigurationRequest and adds record fields: the configuration
 * id, the owning UserID, active and deleted flags, and the two dates.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class OrderConfigurationResponseData
    {
        public int UserID { get; set; }
        public bool PrintOrderOnPayment { get; set; }
        public bool PrintAllItem { get; set; }
        public bool PrintOnlyNewItem { get; set; }
        public bool IsDelete { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// CreateDate and ModifyDate are strings rather than DateTime values, so this class does no
        /// date parsing.
        /// </summary>
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        public int OrderConfigurationID { get; set; }
        public bool FireOrdersUponSavingAnOrder { get; set; }
    }
}

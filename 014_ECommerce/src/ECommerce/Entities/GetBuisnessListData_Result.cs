/*
 * Row type for GetBuisnessListData: one business per row. MerchantID is required, while the
 * submitted date and the registration flag are nullable.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetBuisnessListData_Result
    {
        public long MerchantID { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddress { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
    }
}

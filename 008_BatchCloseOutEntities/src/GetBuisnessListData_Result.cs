/*
 * Holds one merchant application listing row as plain properties; SubmittedDate, IsApproved and
 * IsMerchantCompleted can be null, while IsMerchantRegistered and IsUSBased read false when never
 * assigned.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetBuisnessListData_Result
    {
        public long MerchantID { get; set; }
        public string ApplicationID { get; set; }
        public DateTime? SubmittedDate { get; set; }
        public bool? IsApproved { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public bool IsUSBased { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        public bool? IsMerchantCompleted { get; set; }
    }
}

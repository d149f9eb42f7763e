/*
 * Plain property bag for one approved-merchant list entry. IsApproved is nullable and has three
 * states, while IsMerchantRegistered and IsUSBased are plain bools that read false when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetApprovedMerchantList_Result
    {
        public long MerchantID { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public bool IsUSBased { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        /// <summary>
        /// Configure is a nullable int, not a flag, and nothing here bounds its values.
        /// </summary>
        public Nullable<int> Configure { get; set; }
    }
}

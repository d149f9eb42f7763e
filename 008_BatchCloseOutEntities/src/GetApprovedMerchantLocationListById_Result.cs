/*
 * Plain property bag for one merchant location entry. LocationNumber may be null, and Status is
 * free text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetApprovedMerchantLocationListById_Result
    {
        public long MerchantId { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string Status { get; set; }
    }
}

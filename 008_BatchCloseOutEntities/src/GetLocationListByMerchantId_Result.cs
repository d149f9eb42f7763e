/*
 * Lists one merchant location with its business name, address, phone, status text, a nullable
 * location number and a nullable registration flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetLocationListByMerchantId_Result
    {
        public long MerchantId { get; set; }
        public string BusinessName { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string Status { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
    }
}

/*
 * Records one API response row for a merchant location: identifiers, result code, message,
 * transaction id and an active flag. Every member but MerchantId and IsActive is a string, and
 * MerchantId may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetProfitStarAPIResponse_Result
    {
        public Nullable<long> MerchantId { get; set; }
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public string EntityId { get; set; }
        public string Application_Id { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Transaction_Id { get; set; }
        public string Result { get; set; }
        public string CustServProviderId { get; set; }
        public bool IsActive { get; set; }
    }
}

/*
 * Holds the three time-zone fields that GetInstantFundingResponseData also carries, with identical
 * names and types.
 */
using System;
using System.Web;

namespace CashService.TransactionEntities
{
    public class GetInstantFundingTimeZoneResponseData
    {
        public bool IsAutoTimeZone { get; set; }
        public string TimeZone { get; set; }
        public string MerchantCloseOutTime { get; set; }

        
    }
}

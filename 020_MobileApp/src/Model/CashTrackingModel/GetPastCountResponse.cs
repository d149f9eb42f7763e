/*
 * Returns FinalCashCountRequest entries with message and status, plus PacketCount, RowCount and
 * IsDataLeft, whose first two share names with GetPastCountListRequest fields.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetPastCountResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<FinalCashCountRequest> ResponseData { get; set; }
        public int PacketCount { get; set; }
        public int RowCount { get; set; }
        public bool IsDataLeft { get; set; }
    }
}

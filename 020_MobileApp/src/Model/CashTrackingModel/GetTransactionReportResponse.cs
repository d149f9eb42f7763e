/*
 * Wraps a status message, code and text with a list of FinalCashCountRequest items, plus
 * PacketCount, RowCount and an IsDataLeft flag.
 */
using MobileApp.DAL;
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetTransactionReportResponse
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

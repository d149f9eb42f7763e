/*
 * Pairs message, status code and status with a CashRecordRequest list, which stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class CashRecordResponseList
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<CashRecordRequest> RecordResponse { get; set; }
    }
}

/*
 * Pairs a message, string status code and status with one CashRecordRequest as payload.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class CashRecordResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public CashRecordRequest ResponseData { get; set; }
    }
}

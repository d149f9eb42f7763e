/*
 * Pairs a RecordResponseData payload with a message, string status code and status.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class GetCashRecordDetail
    {
        public RecordResponseData ResponseData { get; set; }
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
    }
}

/*
 * Pairs a message, string status code and status with one FinalCashCountRequest as payload.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class FinalCashCountResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public FinalCashCountRequest ResponseData { get; set; }
    }
}

/*
 * Pairs a message, string status code and status with a CTRegisterResponse payload object.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class AddRegisterResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public CTRegisterResponse ResponseData { get; set; }
    }
}

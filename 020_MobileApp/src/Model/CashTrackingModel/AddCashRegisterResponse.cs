/*
 * Pairs a message, string status code and status with an AddCashRegisterRequest as payload.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class AddCashRegisterResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public AddCashRegisterRequest ResponseData { get; set; }
    }
}

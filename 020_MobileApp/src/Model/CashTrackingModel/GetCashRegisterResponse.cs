/*
 * Pairs a message, string status code and status with a list of AddCashRegisterRequest entries.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetCashRegisterResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<AddCashRegisterRequest> ResponseData { get; set; }
    }
}

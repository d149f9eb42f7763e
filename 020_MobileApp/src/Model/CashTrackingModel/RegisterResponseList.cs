/*
 * Wraps a status message, code and text with a list of GetRegisterResponse items.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class RegisterResponseList
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<GetRegisterResponse> ResponseData { get; set; }
    }
}

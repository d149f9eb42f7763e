using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model.CashTrackingModel
{
    /// <summary>
    /// Response envelope wrapping a list of registers.
    /// </summary>
    public class RegisterListResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Null or empty when no registers were found.
        /// </summary>
        public List<CTRegisterResponse> ResponseData { get; set; }
    }
}

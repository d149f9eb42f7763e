/*
 * Wraps a cancel-or-end result: message, string status code and status, with an EndSeriesResponse
 * payload.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InvoiceCancelOrEndResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public EndSeriesResponse ResponseData { get; set; }
    }
}

/*
 * Wraps a draft result: message, string status code and status, with a DraftResponse payload.
 */
namespace MobileApp.Model
{
   public class InvoiceDraftResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public DraftResponse ResponseData { get; set; }
    }
}

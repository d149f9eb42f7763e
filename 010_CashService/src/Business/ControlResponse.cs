/*
 * Holds a control number, an error code and message, and a reference number as plain settable
 * strings.
 */
namespace CashService.Business
{
    /// <summary>
    /// ControlResponse
    /// </summary>
    public class ControlResponse
    {
        public string ControlNumber { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string referenceNumber { get; set; }


    }
}

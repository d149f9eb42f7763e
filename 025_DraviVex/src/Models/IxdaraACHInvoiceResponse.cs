/*
 * Carries only a status, status code and message, with no data payload. Each setter maps null to
 * an empty string and each field starts empty, so all three read as empty on a new or partly
 * filled instance.
 */
namespace DraviVex.Models
{
    public class IxdaraACHInvoiceResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                if (value == null)
                    _Status = string.Empty;
                else
                    _Status = value;
            }
        }
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get { return _StatusCode; }
            set
            {
                // A null code is stored as empty, so comparing it with an expected code needs no
                // null check.
                if (value == null)
                    _StatusCode = string.Empty;
                else
                    _StatusCode = value;
            }
        }
        private string _Message = string.Empty;
        public string Message
        {
            get { return _Message; }
            set
            {
                if (value == null)
                    _Message = string.Empty;
                else
                    _Message = value;
            }
        }
    }
}

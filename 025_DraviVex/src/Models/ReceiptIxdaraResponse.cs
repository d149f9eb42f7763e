/*
 * Has the same three null-guarded strings as the other responses, with ResponseData typed as
 * InvoiceInfoResponse. Only the strings get the guard; ResponseData is a plain auto-property.
 */
namespace DraviVex.Models
{
    public class ReceiptIxdaraResponse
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
                // A null message becomes empty, so callers can print or join it without a check.
                if (value == null)
                    _Message = string.Empty;
                else
                    _Message = value;
            }
        }
        /// <summary>
        /// This is null on a new instance and after a null assignment, so check it before reading
        /// its members.
        /// </summary>
        public InvoiceInfoResponse ResponseData { get; set; }
    }
}

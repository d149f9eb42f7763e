/*
 * Wraps the reply to a payment call: status, status code and message strings plus a
 * PaymentResponseData payload. The three strings never read as null, because their fields start
 * empty and their setters replace null with an empty string.
 */
namespace MobileApp.Model
{
   public class PaymentResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            // Example: after Status = null, Status.Length returns 0 instead of throwing.
            get {return _Status;}
            set
            {
                if (value == null)
                {
                    _Status = string.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get {return _StatusCode;}
            set
            {
                if (value == null)
                {
                    _StatusCode = string.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }
        private string _Message = string.Empty;
        public string Message
        {
            get{ return _Message;}
            set
            {
                if (value == null)
                {
                    _Message = string.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// ResponseData has no guard and is null until assigned, so check it before reading payment
        /// details.
        /// </summary>
        public PaymentResponseData ResponseData { get; set; }
    }
}

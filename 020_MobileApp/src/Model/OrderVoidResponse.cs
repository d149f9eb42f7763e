/*
 * Holds the outcome of voiding an order as strings: status text, a status code, a message, the
 * invoice number and the payment status. Four of these properties pass assignments through setters
 * that turn null into an empty string. Their backing fields also start empty, so reading any of
 * the four never yields null.
 */
namespace MobileApp.Model
{
    public class OrderVoidResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // A null assignment is stored as an empty string, so callers can use string
                // methods on Status without a null check.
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
            get { return _StatusCode; }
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
            get { return _Message; }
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
        /// Unlike its neighbours, InvoiceNumber has no null guard and starts as null.
        /// </summary>
        public string InvoiceNumber { get; set; }
        private string _PaymentStatus = string.Empty;
        public string PaymentStatus
        {
            get { return _PaymentStatus; }
            set
            {
                if (value == null)
                {
                    _PaymentStatus = string.Empty;
                }
                else
                {
                    _PaymentStatus = value;
                }
            }
        }
    }
}

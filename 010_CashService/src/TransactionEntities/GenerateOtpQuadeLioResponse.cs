/*
 * Carries a response as three text fields (Status, StatusCode, Message) and a ResponseData object.
 * Each text field sits on a private backing field that starts empty, and its setter swaps null for
 * an empty string, so the getters never return null.
 */
namespace CashService.TransactionEntities
{
    public class GenerateOtpQuadeLioResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // A null assignment is stored as an empty string, so callers can compare or call
                // string methods on Status without checking for null first.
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
            get
            {
                return _StatusCode;
            }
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
            get
            {
                return _Message;
            }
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
        /// Unlike the strings, this has no default and no null guard: it stays null until assigned,
        /// so readers must check it before use.
        /// </summary>
        public GenerateOTPQuadeLioResponseData ResponseData { get; set; }
    }
}

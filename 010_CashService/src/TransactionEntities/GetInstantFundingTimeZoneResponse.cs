/*
 * Wraps a response in three strings, Status, StatusCode and Message, and a ResponseData object.
 * Every string getter returns either the last non-null value assigned or an empty string, because
 * the backing fields start as "" and null assignments are stored as "".
 */
namespace CashService.TransactionEntities
{
    public class GetInstantFundingTimeZoneResponse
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
        /// <summary>
        /// The backing field begins as "", so Message is never null even before any assignment.
        /// </summary>
        private string _Message = string.Empty;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                // A null value is replaced by "", so code that reads Message.Length or trims it
                // will not throw.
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
        /// Only this member can be null; it defaults to null and has no guard.
        /// </summary>
        public GetInstantFundingTimeZoneResponseData ResponseData { get; set; }
    }
}

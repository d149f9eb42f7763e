/*
 * Holds a response with Status, StatusCode and Message plus a typed ResponseData payload. The
 * three strings are kept non-null by their setters, while the payload is a plain auto-property
 * with no such rule.
 */
namespace CashService.TransactionEntities
{
    public class GetInstantFundingResponse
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
        /// <summary>
        /// Initialised to an empty string, so a fresh instance reads "" here even if the code is
        /// never set.
        /// </summary>
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                // Setting null, for example StatusCode = null, leaves _StatusCode as "" rather
                // than null.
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
        /// May be null: nothing sets it by default, and the setter accepts null unchanged.
        /// </summary>
        public GetInstantFundingResponseData ResponseData { get; set; }
    }
}

/*
 * Holds the outcome of an operation as three strings (status, status code and message) plus an
 * optional ReceiptResponseData payload. The backing fields start empty, and ResponseData starts
 * null.
 */
namespace TwilioMessageServices.Model
{
    /// <summary>
    /// DataResponse
    /// </summary>
    public class DataResponse
    {
        #region <Private Variables>
        /// <summary>
        /// _Status
        /// </summary>
        string _Status = string.Empty;
        /// <summary>
        /// _StatusCode
        /// </summary>
        string _StatusCode = string.Empty;
        /// <summary>
        /// _Message
        /// </summary>
        string _Message = string.Empty;
        #endregion

        #region <Functions>
        /// <summary>
        /// Status
        /// </summary>
        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                // A null assignment stores an empty string, so Status never returns null;
                // StatusCode and Message follow the same rule.
                if (value == null)
                {
                    this._Status = string.Empty;
                }
                else
                {
                    this._Status = value;
                }
            }
        }
        /// <summary>
        /// StatusCode
        /// </summary>
        public string StatusCode
        {
            get { return _StatusCode; }
            set
            {
                if (value == null)
                {
                    this._StatusCode = string.Empty;
                }
                else
                {
                    this._StatusCode = value;
                }
            }
        }
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get { return _Message; }
            set
            {

                if (value == null)
                {
                    this._Message = string.Empty;
                }
                else
                {
                    this._Message = value;
                }
            }
        }
        /// <summary>
        /// ResponseData
        /// </summary>
        public ReceiptResponseData ResponseData
        {
            // Unlike the strings, this auto-property accepts and returns null unchanged.
            get;
            set;
        }
        #endregion
    }


}

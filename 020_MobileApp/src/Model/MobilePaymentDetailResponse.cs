using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MobilePaymentDetailResponse model for payment detail response.
    /// </summary>
    public class MobilePaymentDetailResponse
    {
        /// <summary>
        /// Fields
        /// </summary>
        private string _Status = string.Empty;
        /// <summary>
        /// Status, StatusCode and Message start empty and map null to empty, so the reply never
        /// carries them as null.
        /// </summary>
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;

        /// <summary>
        /// This Status as Response status.
        /// </summary>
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
        /// This StatusCode as Response status code.
        /// </summary>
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
        /// This Message as Response Message.
        /// </summary>
        public string Message
        {
            get
            {
                return _Message;
            }
            // ResponseData is unguarded and is null until set. A reply that only reports an error
            // can leave it out while the three strings stay filled.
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
        /// This ResponseObject as payment detail response data.
        /// </summary>
        public MobilePaymentDetailTipResponse ResponseData { get; set; }
    }
}

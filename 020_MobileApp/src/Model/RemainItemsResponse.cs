/*
 * Wraps a reply about items remaining on an order, with status, status code and message strings,
 * two payload slots and two flags. The strings start empty and store an empty string for null.
 */
namespace MobileApp.Model
{
    public class RemainItemsResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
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
        /// ResponseData and ResponseResult are separate payloads of different types with no guard,
        /// each null until assigned, so check whichever one is read.
        /// </summary>
        public RemainItemsResponseData ResponseData { get; set; }
        /// <summary>
        /// Both flags default to false when not assigned.
        /// </summary>
        public bool IsUserVerfied { get; set; }
        public bool IsRefundAllow { get; set; }
        public ResponseData ResponseResult { get; set; }
    }
}

/*
 * Wraps the reply to releasing a table's order details: status, status code and message strings
 * plus a ReleaseTableOrderDetailResponseData payload. The strings start empty and store an empty
 * string when given null, so they never read null.
 */
namespace MobileApp.Model
{
    public class ReleaseTableOrderDetailResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set {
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
            set {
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
            set {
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
        /// ResponseData has no guard and stays null until assigned, so check it before reading the
        /// table and guest lists.
        /// </summary>
        public ReleaseTableOrderDetailResponseData ResponseData { get; set; }
    }
}

/*
 * Reports the result of a printed-item call with only status, status code and message strings.
 * Each field starts as an empty string, and each setter swaps a null assignment for an empty
 * string. As a result, all three getters return a non-null string at any time.
 */
namespace MobileApp.Model
{
   public class PrintedItemResponseData
    {
        private string _Status = string.Empty;
        public string Status {
            get {
                return _Status;
            }
            set {
                // Example: assigning null leaves Status equal to string.Empty, not null.
                if (value==null)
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
        public string StatusCode {
            get {
                return _StatusCode;
            }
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
        public string Message {
            get {
                return _Message;
            }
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
	}
}

/*
 * Holds the status, status code and message returned when a product code is updated. Each property
 * starts as an empty string, and its setter swaps a null assignment for an empty string, so
 * readers never see null.
 */
namespace MobileApp.Model
{ 
    public class UpdateProductCodeResponseData
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // Example: setting Status to null leaves Status reading as an empty string rather
                // than null.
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
                // Message follows the same null-to-empty rule as Status.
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

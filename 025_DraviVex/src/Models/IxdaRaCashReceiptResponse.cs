/*
 * Holds a response as three strings plus a nested data object. Each string setter turns null into
 * an empty string, and each backing field starts empty, so Status, StatusCode and Message never
 * read as null.
 */
namespace DraviVex.Models
{
    public class IxdaRaCashReceiptResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // Only null is replaced; any other value, including whitespace, is stored exactly
                // as given.
                if (value == null)
                    _Status = string.Empty;
                else
                    _Status = value;
            }
        }
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get { return _StatusCode; }
            set
            {
                if (value == null)
                    _StatusCode = string.Empty;
                else
                    _StatusCode = value;
            }
        }
        private string _Message = string.Empty;
        public string Message
        {
            get { return _Message; }
            set
            {
                if (value == null)
                    _Message = string.Empty;
                else
                    _Message = value;
            }
        }
        /// <summary>
        /// Unlike the strings, this has no null guard: it stays null until assigned, so check it
        /// before use.
        /// </summary>
        public IxdaRaCashReceiptResponseData ResponseData { get; set; }
    }
}

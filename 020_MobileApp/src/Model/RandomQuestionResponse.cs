/*
 * Wraps a reply carrying a single QuestionResponse, alongside status, status code and message
 * strings. The strings are null-guarded: they start empty, and a null assignment stores an empty
 * string.
 */
namespace MobileApp.Model
{
    public class RandomQuestionResponse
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
        /// ResponseData has no guard and is null until assigned. Unlike QuestionListResponse, it
        /// holds one question rather than a list.
        /// </summary>
        public QuestionResponse ResponseData { get; set; }
    }
}

/*
 * Wraps a list of QuestionResponse items together with status, status code and message strings.
 * The strings are null-guarded: they start empty, and a null assignment stores an empty string.
 * The list itself has no guard.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
   public class QuestionListResponse
    {
        private string _Status = string.Empty;
        public string Status {
            get {
                return _Status;
            }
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
        public string StatusCode {
            get {
                return _StatusCode;
            }
            set {
                if (value==null)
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
        /// <summary>
        /// ResponseData starts null and stays null if assigned null, so an absent list and an empty
        /// list are different states. Check for null before counting or iterating.
        /// </summary>
        public List<QuestionResponse> ResponseData { get; set; }
	}
}

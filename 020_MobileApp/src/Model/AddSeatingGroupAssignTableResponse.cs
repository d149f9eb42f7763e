/*
 * Holds a status, status code and message, each a string whose setter turns null into an empty
 * string, so reads never return null and all three start empty. There are no other members, so
 * callers judge success or failure from these texts alone.
 */
namespace MobileApp.Model
{
    public class AddSeatingGroupAssignTableResponse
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
        /// Held as text, so it is compared as a string rather than an int; an absent code reads as
        /// "".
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
    }
}

namespace MobileApp.Model
{
    /// <summary>
    /// The three status strings are never null. Language and ResponseData are plain properties and
    /// stay null until assigned.
    /// </summary>
    public class UserLoginResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // Null is stored as empty, the same as the starting value, so "not set" and "set
                // to null" cannot be told apart.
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



        public string Language { get; set; }
        public UserLoginResponseData ResponseData { get; set; }
    }
}

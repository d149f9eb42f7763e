namespace TwilioMessageServices.Model
{
    /// <summary>
    /// SendEmailRequest
    /// </summary>
    public class TwilioEmailRequest
    {
        /// <summary>
        /// FromEmailId
        /// </summary>
        public string FromEmailId
        {
            get;
            set;
        }
        /// <summary>
        /// ToEmailId
        /// </summary>
        public string ToEmailId
        {
            get;
            set;
        }
        /// <summary>
        /// ToCCEmailId
        /// </summary>
        public string ToCCEmailId
        {
            get;
            set;
        }
        /// <summary>
        /// ToBCCEmailId
        /// </summary>
        public string ToBCCEmailId
        {
            get;
            set;
        }
        /// <summary>
        /// FromPassword
        /// </summary>
        public string FromPassword
        {
            get;
            set;
        }
        /// <summary>
        /// Subject
        /// </summary>
        public string Subject
        {
            get;
            set;
        }
        /// <summary>
        /// Body
        /// </summary>
        public string Body
        {
            get;
            set;
        }
        /// <summary>
        /// Host
        /// </summary>
        public string Host
        {
            get;
            set;
        }
        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get;
            set;
        }
        /// <summary>
        /// EnableSsl
        /// </summary>
        public bool EnableSsl
        {
            get;
            set;
        }
        /// <summary>
        /// callingMethodName
        /// </summary>
        public string callingMethodName
        {
            get;
            set;
        }
    }
}

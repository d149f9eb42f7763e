namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>
    /// This class consists of member variables corresponds to data which are send in the request
    /// message. These values normally will be used in the 2xxx series (reverse and incremental
    /// authorizations or standalone reversals) to indicate the original authorization transaction.
    /// </summary>
    public class OriginalDataElements
    {
        /// <summary>
        /// Every value is kept as a string, so leading zeros in trace numbers and dates survive
        /// unchanged.
        /// </summary>
        private string _messageTypeIdentifier;
        /// <summary>
        /// Indicates the message type identifier of the original Authorization Request message.
        /// </summary>
        public string MessageTypeIdentifier
        {
            get { return _messageTypeIdentifier; }
            set { _messageTypeIdentifier = value; }
        }
        private string _systemTraceAuditNumber;
        /// <summary>
        /// Indicates the system trace audit number of the original request message
        /// </summary>
        public string SystemTraceAauditNumber
        {
            get { return _systemTraceAuditNumber; }
            set { _systemTraceAuditNumber = value; }
        }
        private string _dateAndTimeLocalTransaction;
        /// <summary>
        /// Indicates the local date and time of the original request message
        /// </summary>
        public string DateAndTimeLocalTransaction
        {
            get { return _dateAndTimeLocalTransaction; }
            set { _dateAndTimeLocalTransaction = value; }
        }
        /// <summary>
        /// The backing field has the long name while the property uses the short one; both refer to
        /// the same value.
        /// </summary>
        private string _acquiringInstitutionIdentificationCode;
        /// <summary>
        /// The code identifying the receiver merchant who acquires the transaction
        /// </summary>
        public string AcquiringInstitutionIdCode
        {
            get { return _acquiringInstitutionIdentificationCode; }
            set { _acquiringInstitutionIdentificationCode = value; }
        }
    }
}

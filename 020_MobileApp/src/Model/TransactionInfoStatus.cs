namespace MobileApp.Model
{
    using System;

    public partial class TransactionInfoStatus
    {
        /// <summary>
        /// These backing properties have no initializer, so Status and StatusCode read null until
        /// first set; only an assigned null becomes an empty string.
        /// </summary>
        private String _Status { get; set; }

        private String _StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the Status value.
        /// </summary>
        public String Status
        {
            get { return _Status; }
            set { if (value == null) _Status = string.Empty; else _Status = value; }
        }

        /// <summary>
        /// Gets or sets the StatusCode value.
        /// </summary>
        public String StatusCode
        {
            get { return _StatusCode; }
            set { if (value == null) _StatusCode = string.Empty; else _StatusCode = value; }
        }
    }
}

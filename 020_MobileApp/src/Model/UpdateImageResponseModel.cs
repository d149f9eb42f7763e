namespace MobileApp.Model
{
    using System;
    public partial class UpdateImageResponseModel
    {
        /// <summary>
        /// Each text field starts empty and a null assignment stores an empty string, so Status,
        /// StatusCode and Message never read back as null.
        /// </summary>
        private String _Status = string.Empty;

        /// <summary>
        /// Gets or sets the status value.
        /// </summary>
        public String Status
        {
            get { return _Status; }
            set { if (value == null) _Status = string.Empty; else _Status = value; }
        }
        private String _StatusCode = string.Empty;

        /// <summary>
        /// Gets or sets the Status Code value.
        /// </summary>
        public String StatusCode
        {
            get { return _StatusCode; }
            set { if (value == null) _StatusCode = string.Empty; else _StatusCode = value; }
        }
        private String _Message = string.Empty;

        /// <summary>
        /// Gets or sets the Message value.
        /// </summary>
        public String Message
        {
            get { return _Message; }
            set { if (value == null) _Message = string.Empty; else _Message = value; }
        }

        /// <summary>
        /// Null until assigned; no image data is created here.
        /// </summary>
        public UpdateImageResponseData ResponseData { get; set; }
    }
}

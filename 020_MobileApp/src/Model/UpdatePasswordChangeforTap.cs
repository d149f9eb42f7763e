/*
 * Wraps a password change reply: a status, a status code, a message and a data object.
 */
namespace MobileApp.Model
{
    using System;
    public partial class UpdatePasswordChangeforTap
    {

        private String _Status = string.Empty;
        public String Status
        {
            get { return _Status; }
            // Assigning null stores an empty string here and in the StatusCode and Message
            // setters, so none of them reads as null.
            set { if (value == null) _Status = string.Empty; else _Status = value; }
        }
        private String _StatusCode = string.Empty;
        public String StatusCode
        {
            get { return _StatusCode; }
            set { if (value == null) _StatusCode = string.Empty; else _StatusCode = value; }
        }
        private String _Message = string.Empty;
        public String Message
        {
            get { return _Message; }
            set { if (value == null) _Message = string.Empty; else _Message = value; }
        }

        /// <summary>
        /// No initializer, so ResponseData is null until set.
        /// </summary>
        public UpdatePasswordChangeforTapResponseData ResponseData { get; set; }

    }
}

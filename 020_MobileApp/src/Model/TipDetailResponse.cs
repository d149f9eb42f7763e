/*
 * Carries a status, a status code and a message, and reuses the tip adjustment data type for its
 * payload.
 */
namespace MobileApp.Model
{
    using System;
    public partial class TipDetailResponse
    {
        private String _Status = string.Empty;
        public String Status
        {
            get { return _Status; }
            // Null becomes an empty string here and in the two setters below, so these strings
            // never read as null.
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
        /// No default is set, so ResponseData is null until a value is assigned.
        /// </summary>
        public TipAdjustmentResponseData ResponseData { get; set; }
    }
}

/*
 * Holds a response to an ACH invoice request as three text fields and a payload object. Each text
 * property turns an assigned null into an empty string, so callers can read Status, StatusCode and
 * Message without null checks.
 */
using System;
using Newtonsoft.Json;

namespace MobileApp.Model
{
    public class ACHInvoiceResponse
    {
        private String _Status = string.Empty;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Null maps to empty here and in the two setters below, so each backing field
                // starts non-null and stays that way.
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

        private String _StatusCode = string.Empty;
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

        private String _Message = string.Empty;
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

        /// <summary>
        /// Unlike the string properties, this has no guard and stays null until assigned.
        /// </summary>
        public ACHInvoiceResponseData ResponseData { get; set; }
    }
}

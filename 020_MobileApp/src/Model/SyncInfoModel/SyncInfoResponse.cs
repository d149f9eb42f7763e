/*
 * Wraps the reply to a sync-info request: the status text, status code and message, plus a list of
 * SyncInfoResponseData rows. The three text properties start as empty strings, and their setters
 * turn null into an empty string, so reading them never yields null. ResponseData has no such
 * guard and stays null until it is assigned.
 */
using System.Collections.Generic;

namespace MobileApp.Model.SyncInfoModel
{
    /// <summary>
    /// class for SyncInfoResponse
    /// </summary>
    public class SyncInfoResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // A null assignment is stored as an empty string, so callers can compare Status
                // without a null check.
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
        public List<SyncInfoResponseData> ResponseData { get; set; }
    }
}

/*
 * Wraps a status, status code and message, each turning null into an empty string, with a list of
 * batch summaries. The list is null until assigned, so callers must check it before counting or
 * iterating.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class BatchListResponse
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
        /// <summary>
        /// No initializer, so it is null rather than an empty list when nothing is assigned.
        /// </summary>
        public List<BatchListResponseData> batchListResponseData { get; set; }
    }

    /// <summary>
    /// One batch summary; Total is nullable so a missing total stays null, and Status here is a
    /// plain string with no null-to-empty rule.
    /// </summary>
    public class BatchListResponseData
    {
        public string BatchDatetime { get; set; }
        public long BatchId { get; set; }
        public int Count { get; set; }
        public decimal? Total { get; set; }
        public string Status { get; set; }
        public bool PayOut { get; set; }
    }
}

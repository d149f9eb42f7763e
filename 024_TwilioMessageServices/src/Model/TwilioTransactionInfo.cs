/*
 * Holds a status text and a status code. The public setters store null or empty as String.Empty,
 * but before any set both read null, because the private auto-properties behind them start as
 * null.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class TwilioTransactionInfo
    {
        private String _Status
        {
            get;
            set;
        }

        private String _StatusCode
        {
            get;
            set;
        }
        public String Status
        {
            get { return _Status; }
            set { _Status = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
    }
}

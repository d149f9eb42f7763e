/*
 * Carries four string values (status, status code, message and batch ID) and only guards them:
 * each field starts empty and each setter turns null into String.Empty, so every getter returns a
 * non-null string.
 */
using System;

namespace BatchCloseOut.Model
{
    public class BatchResponseNew
    {
        /// <summary>
        /// Starting at String.Empty means a Status that is never assigned still reads as empty, not
        /// null.
        /// </summary>
        private String _Status = String.Empty;
        public String Status
        {
            get { return _Status; }
            set
            {
                if (value == null)
                    _Status = String.Empty;
                else
                    _Status = value;
            }
        }
        private String _StatusCode = String.Empty;
        public String StatusCode
        {
            get { return _StatusCode; }
            set
            {
                // Any non-null value, including whitespace, is stored unchanged.
                if (value == null)
                    _StatusCode = String.Empty;
                else
                    _StatusCode = value;
            }
        }
        private String _Message = String.Empty;
        public String Message
        {
            get { return _Message; }
            set
            {
                if (value == null)
                    _Message = String.Empty;
                else
                    _Message = value;
            }
        }
        private String _BatchID = String.Empty;
        public String BatchID
        {
            get { return _BatchID; }
            set
            {
                // After a null assignment BatchID reads as empty, the same as after assigning "".
                if (value == null)
                    _BatchID = String.Empty;
                else
                    _BatchID = value;
            }
        }
    }
}

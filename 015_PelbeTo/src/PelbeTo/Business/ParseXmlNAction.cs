/*
 * Builds a flat error response string by joining seventeen tags from ParadigmStaticValue, each
 * followed by its value, with the splitand separator between fields. Only the first two fields
 * carry data: the response code and the error message. Function entry and exit are traced through
 * GenericHandler, and any exception is passed to ErrorLogging rather than rethrown.
 */
using PelbeTo.Utility;
using System;
using System.Text;

namespace PelbeTo.Business
{
    /// <summary>
    /// Has no state, so one instance can format any number of responses.
    /// </summary>
    public class ParseXmlNAction
    {
        /// <summary>
        /// To format Response with Error Message
        /// </summary>
        /// <returns>Formatted Error Response</returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            // The start trace receives only a newline, because nothing else is appended before
            // ToString.
            StringBuilder rMessage = new StringBuilder();
            rMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ErrorFormatResponse", rMessage.ToString());
            // Declared outside the try so that the return below still sees whatever was appended
            // before a failure.
            StringBuilder ResponseMsg = new StringBuilder();
            try
            {
                // Each field is its tag, then its value, then splitand. For code "01" and message
                // "Bad", the output begins with ResponseTag0, "01", splitand, ResponseTag1, "Bad",
                // splitand.
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag0);
                ResponseMsg.Append(_ResponseCode);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag1);
                // A null message appends nothing, so the field stays in place with an empty value.
                ResponseMsg.Append(_ErrorMsg);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag2);
                // Appending string.Empty adds no characters, so ResponseTag2 through ResponseTag16
                // are each followed directly by the separator.
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag3);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag4);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag5);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag6);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag7);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag8);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag9);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag10);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag11);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag12);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag13);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag14);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag15);
                ResponseMsg.Append(string.Empty);
                ResponseMsg.Append(ParadigmStaticValue.splitand);
                // The last field gets no trailing splitand, so the string ends right after
                // ResponseTag16.
                ResponseMsg.Append(ParadigmStaticValue.ResponseTag16);
                ResponseMsg.Append(string.Empty);
                // This is reached only on success, so a failed call logs its exception without an
                // end trace.
                GenericHandler.CreateFunctionEndTrace("ErrorFormatResponse");
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so callers never see it.
                ErrorLogging.LogError(ex);
            }
            // After an exception, this returns the fields built so far, which may be a truncated
            // string.
            return ResponseMsg.ToString();
        }
    }
}

/*
 * Builds the error reply as one delimited string by appending seventeen response tag names from
 * ParadigmStaticValue, each followed by its value. Only the first two tags carry caller data (the
 * response code and the error message), and the rest are written with empty values. Each entry is
 * separated by the splitand value. The build runs between GenericHandler start and end trace
 * calls, and any exception goes to ErrorLogging instead of reaching the caller.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds the methods that:
    ///  * Concatenate
    ///  * Get tags from the request messages
    /// </summary>
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Concatenate and returns the tags name one by one to create the error response.
        /// </summary>
        /// <param name="_ResponseCode">Error Response Code</param>
        /// <param name="_ErrorMsg">Error Response Message</param>
        /// <returns>Returns the concatenated tag name to make the error response.</returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            // The current method's name serves as the trace key, so the start and end trace
            // entries share the same identifier.
            string code = MethodBase.GetCurrentMethod().Name;
            StringBuilder message = new StringBuilder();
            // The start trace text is only a newline, because this method logs no input values.
            message.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(code, message.ToString());

            // The builder is declared outside the try block, so whatever was appended before an
            // exception is still returned.
            StringBuilder response = new StringBuilder();

            try
            {
                // A null code or message adds nothing here, since StringBuilder.Append ignores a
                // null string, and the tag is left with an empty value.
                response.Append(ParadigmStaticValue.ResponseTag0);
                response.Append(_ResponseCode);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag1);
                response.Append(_ErrorMsg);
                response.Append(ParadigmStaticValue.splitand.ToString());
                // Tags 2 through 16 get empty values. The tag name is followed directly by the
                // separator, which keeps every tag present in the reply.
                response.Append(ParadigmStaticValue.ResponseTag2);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag3);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag4);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag5);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag6);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag7);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag8);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag9);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag10);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag11);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag12);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag13);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag14);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag15);
                response.Append(string.Empty);
                response.Append(ParadigmStaticValue.splitand.ToString());
                // The last tag has no separator after it, so seventeen tags produce sixteen
                // separators. For example, code "05" and message "X" give ResponseTag0 + "05" +
                // separator + ResponseTag1 + "X" + separator + ResponseTag2 + separator,
                // continuing up to a bare ResponseTag16 at the end.
                response.Append(ParadigmStaticValue.ResponseTag16);
                response.Append(string.Empty);
                // The end trace is reached only when no exception occurs.
                GenericHandler.CreateFunctionEndTrace(code);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The caller then receives a partial or
                // empty string instead of an error.
                ErrorLogging.LogError(ex);
            }
            return response.ToString();
        }


    }
}

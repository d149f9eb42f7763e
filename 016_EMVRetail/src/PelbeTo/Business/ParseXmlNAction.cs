/*
 * Builds one error response string as a fixed run of seventeen tag and value fields joined by a
 * separator, filling only the first two with the caller's response code and message. Start and end
 * traces bracket the work through GenericHandler. Any exception goes to ErrorLogging instead of
 * being rethrown, so the method always returns a string.
 */
#region USING DIRECTIVES

using PelbeTo.Utility;

using System;
using System.Linq;
using System.Text;
using System.Reflection;
#endregion

namespace PelbeTo.Business
{
    /// <summary>
    /// Class: ParseXmlNAction
    /// </summary>
    public partial class ParseXmlNAction
    {
        #region Methods

        /// <summary>
        /// The result is ResponseTag0, then the code, a separator, ResponseTag1, the message and
        /// another separator. ResponseTag2 through ResponseTag16 follow, each with an empty value,
        /// with a separator between fields but none after the last. For code "05" and message
        /// "Declined" the text opens with ResponseTag0 and "05", a separator, then ResponseTag1 and
        /// "Declined". A null argument appends nothing, so it gives the same text as an empty one.
        /// </summary>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sblog = new StringBuilder();
            sblog.Append(Environment.NewLine);
            // The start trace gets only a newline as its detail text, so neither argument appears
            // in the trace.
            GenericHandler.CreateFunctionStartTrace(MethodName, sblog.ToString());
            // Declared outside the try so the return after the catch can still hand back whatever
            // was appended before a failure.
            StringBuilder sbErrorResponse = new StringBuilder();
            try
            {
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag0);
                sbErrorResponse.Append(_ResponseCode);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag1);
                sbErrorResponse.Append(_ErrorMsg);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag2);
                // Appending String.Empty adds no characters. These blank slots keep every tag
                // present, so field positions stay the same as in a response that carries data.
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag3);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag4);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag5);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag6);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag7);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag8);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag9);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag10);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag11);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag12);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag13);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag14);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag15);
                sbErrorResponse.Append(String.Empty);
                sbErrorResponse.Append(ParadigmStaticValue.splitand.ToString());
                // The last field has no trailing separator, so the string holds sixteen separators
                // for seventeen fields.
                sbErrorResponse.Append(ParadigmStaticValue.ResponseTag16);
                sbErrorResponse.Append(String.Empty);


                // Reached only when every append succeeds; after an exception no end trace is
                // written.
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception e)
            {
                // The exception is swallowed here, so callers receive a possibly partial string
                // rather than an error.
                ErrorLogging.LogError(e);
            }

            return sbErrorResponse.ToString();
        }

        #endregion
    }
}

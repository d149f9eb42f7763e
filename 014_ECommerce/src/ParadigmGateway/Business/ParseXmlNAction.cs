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
            // The start trace logs only a newline here, so the error text itself is not traced.
            string code = MethodBase.GetCurrentMethod().Name;
            StringBuilder message = new StringBuilder();
            message.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(code, message.ToString());

            StringBuilder response = new StringBuilder();

            try
            {
                // Only the code and the message carry values. Tags 2 to 16 are written with empty
                // values so the reply keeps the full fixed field layout the reader expects.
                response.Append(ParadigmStaticValue.ResponseTag0);
                response.Append(_ResponseCode);
                response.Append(ParadigmStaticValue.splitand.ToString());
                response.Append(ParadigmStaticValue.ResponseTag1);
                response.Append(_ErrorMsg);
                response.Append(ParadigmStaticValue.splitand.ToString());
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
                // The last tag has no trailing separator, so splitting on the separator yields
                // exactly 17 fields.
                response.Append(ParadigmStaticValue.ResponseTag16);
                response.Append(string.Empty);
                GenericHandler.CreateFunctionEndTrace(code);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // If an exception is logged part way through, the partial string built so far is still
            // returned.
            return response.ToString();
        }

        /// <summary>
        /// Collects the function code from request position.
        /// </summary>
        /// <param name="Request">Request message</param>
        /// <returns>Function Code</returns>
        private static int GetFunctionCode(string Request)
        {
            string code = MethodBase.GetCurrentMethod().Name;
            StringBuilder message = new StringBuilder();
            message.Append("Request : ");
            message.Append(Request);
            message.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(code, message.ToString());

            int function = 0;
            bool _notXml = true;

            // The request is parsed as XML twice, once here and once below; any XmlException sends
            // it to the delimited branch instead.
            if (IsXmlExist(Request))
            {
                try
                {
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    // An inline DTD is parsed, but with no resolver, external entities and DTDs
                    // are not fetched.
                    settings.DtdProcessing = System.Xml.DtdProcessing.Parse;
                    settings.XmlResolver = null;
                    XElement xml;
                    using (System.IO.StringReader stringReader = new System.IO.StringReader(Request))
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stringReader, settings))
                    {
                        xml = XElement.Load(reader);
                    }
                    // Descendants matches the first FunctionCode element at any depth. When none
                    // exists, ElementAtOrDefault gives null, Convert.ToInt32 turns that into 0,
                    // and the check below then throws.
                    function = Convert.ToInt32(xml.Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogError(ex);
                }
            }
            else
            {
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    try
                    {
                        string tagname = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                        string[] Temp_Request = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, tagname);

                        // A single field means the separator split did not yield tag/value pairs,
                        // so the request is still treated as unreadable.
                        if (!object.Equals(Temp_Request, null) && Temp_Request.Length > 1)
                        {
                            _notXml = false;
                            // This reads the value after the first '=' of the first field. A field
                            // with no '=' raises IndexOutOfRangeException, which the catch below
                            // logs, and function stays 0.
                            function = Convert.ToInt32(Temp_Request[0].Split(ParadigmStaticValue.split_equals)[1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }
                }
            }

            // The delimited branch clears _notXml as soon as the split gives more than one field,
            // so a delimited request whose function code fails to convert still returns 0 without
            // this exception. An XML request never clears _notXml, so it throws whenever its code
            // is 0 or the element is missing.
            if (_notXml && function.Equals(0))
                throw new Exception(Utility.GenericHandler.GetResourceValue("ErrorRequestMsg"));

            GenericHandler.CreateFunctionEndTrace(code);
            return function;
        }

        /// <summary>
        /// Checks the request messsages is in XML format or not.
        /// </summary>
        /// <param name="strXml">Request message</param>
        /// <returns>If it is containing XML format then returns 'True' else 'False'</returns>
        private static bool IsXmlExist(string strXml)
        {
            // The result is false only for an XmlException. Other exceptions from LoadXml
            // propagate to the caller.
            bool blXml = true;
            try
            {
                System.Xml.XmlDocument xmlFile = new System.Xml.XmlDocument();
                // With no resolver, loading never fetches external resources while the format is
                // being checked.
                xmlFile.XmlResolver = null;
                xmlFile.LoadXml(strXml);
            }
            catch (System.Xml.XmlException)
            {
                blXml = false;
            }
            return blXml;
        }
    }
}

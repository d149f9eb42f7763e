/*
 * Finds the function code of a client request, which arrives either as XML or as a delimited
 * string. IsXmlExist picks the format by trying to load the text as an XML document. XML requests
 * take the first FunctionCode element's value, and delimited requests take the value of their
 * first tag. The call is traced at start and end.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using PelbeTo.Utility;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Function extracts the function code from request string.
        /// </summary>
        /// <param name="Request">Request Message received at client end.</param>
        /// <returns>Function code</returns>
        private static int GetFunctionCode(string Request)
        {
            var _methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder _StartMessage = new StringBuilder();
            _StartMessage.Append("Request : ");
            _StartMessage.Append(Request);
            _StartMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(_methodName, _StartMessage.ToString());

            int _functionCode = 0;
            // Stays true unless delimited parsing finds at least two tags, so every failed XML
            // path ends in the ArgumentException below.
            bool IsException = true;
            XElement _xmlRequest;

            if (IsXmlExist(Request))
            {
                try
                {
                    _xmlRequest = XElement.Parse(Request);
                    // If no FunctionCode element exists, ElementAtOrDefault yields null, which
                    // Convert.ToInt32 turns into 0. Non-numeric text raises a FormatException,
                    // which is logged.
                    _functionCode = Convert.ToInt32(_xmlRequest.Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogError(ex);
                }
            }
            else
            {
                // Text that is neither XML nor contains splitand keeps code 0, so it throws below.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    try
                    {
                        var _regex = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                        var _tempTags = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, _regex);

                        if (!Equals(_tempTags, null) && _tempTags.Length > 1)
                        {
                            IsException = false;
                            // Takes the text after the first split_equals separator in the first
                            // tag.
                            _functionCode = Convert.ToInt32(_tempTags[0].Split(ParadigmStaticValue.split_equals)[1]);
                        }
                    }
                    catch (Exception Ex)
                    {
                        ErrorLogging.LogError(Ex);
                    }
                }
            }
            // A delimited request with two or more tags returns its code even if that code is 0.
            if (IsException && _functionCode.Equals(0))
                throw new ArgumentException(GenericHandler.GetResourceValue("ErrorRequestMsg"));
            GenericHandler.CreateFunctionEndTrace(_methodName);
            return _functionCode;
        }

        /// <summary>
        /// Returns false only when XmlDocument.LoadXml raises an XmlException.
        /// </summary>
        private static bool IsXmlExist(string strXml)
        {
            bool IsExist = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strXml);
            }
            catch (XmlException)
            {
                IsExist = false;
            }

            return IsExist;
        }
    }
}

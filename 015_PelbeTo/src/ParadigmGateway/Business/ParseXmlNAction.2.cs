/*
 * Reads a numeric function code from a request string, trying a separator-delimited key/value form
 * first and falling back to XML. The key/value path splits the request with a resource-held tag
 * pattern and reads the first segment's value. If that yields zero, the request is loaded as XML
 * and the first FunctionCode element's value is converted. Zero is returned when neither path
 * finds a code.
 */
using log4net;
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ParadigmGateway.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// This class handles all the method related to parsing XML with Action Code=N.
    /// </summary>
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// GetFunctionCode
        /// </summary>
        public static int GetFunctionCode(string Request)
        {

            StringBuilder entryLog = new StringBuilder();
            entryLog.Append("Request : ");
            entryLog.Append(Request);
            entryLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(System.Reflection.MethodInfo.GetCurrentMethod().Name, entryLog.ToString());

            string[] A2SeparatorArray;

            int result = 0;


            if (Request.Contains(ParadigmStaticValue.splitand))
            {

                //To format the request in the format of Request and Response tag
                var strTag = GenericHandler.GetResourceValue("Regex_RequestResponseTag");

                A2SeparatorArray = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, strTag);

                if (!object.Equals(A2SeparatorArray, null) && A2SeparatorArray.Length > 1)
                {
                    // Takes the second piece of the first segment after splitting on split_equals.
                    result = Convert.ToInt32(A2SeparatorArray[0].Split(ParadigmStaticValue.split_equals)[1]);
                }
            }

            // Zero from the first path, including a literal code of 0, also falls through to XML
            // parsing.
            if (result.Equals(0))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // A null resolver keeps the load from fetching external entities or DTDs.
                    doc.XmlResolver = null;
                    doc.LoadXml(Request);

                    XElement rootReq = XElement.Parse(Request);
                    // With no FunctionCode element the value is null, which converts to 0.
                    result = Convert.ToInt32(rootReq.Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));

                    GenericHandler.CreateFunctionEndTrace(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
                catch (FormatException fe)
                {
                    // Only a non-numeric code is caught, leaving result at 0; XML load errors
                    // propagate.
                    ErrorLogging.LogError(fe);
                }
            }

            return result;
        }

    }
}

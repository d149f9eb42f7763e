/*
 * Handles one XML request from start to end. It loads configuration on construction, traces the
 * input, checks the database with a single user read, then passes the XML to ParseXmlNAction and
 * returns its response. The shared trace log is written and cleared after parsing, whether parsing
 * succeeds or throws, and an exception or empty response becomes a "05" error response.
 */
using CAPKeyDownload.Entities;
using System;
using System.Text;
using System.Linq;
using ParadigmGateway.Utility;
using System.Reflection;

namespace ParadigmGateway.Business
{
    public class HandleRequestCAPKey
    {
        public HandleRequestCAPKey()
        {
            // Load the configuration data.
            GenericHandler.GetConfigData();
        }

        public string ProcessRequest(string xml)
        {
            string functionName = MethodInfo.GetCurrentMethod().Name;
            StringBuilder traceData = new StringBuilder();
            traceData.Append("xml : ");
            traceData.Append(xml);
            traceData.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, traceData.ToString());

            using (CAPKeyParadigmDataContext entities = new CAPKeyParadigmDataContext())
            {
                try
                {
                    // The result is discarded. The read only checks that the database answers; if
                    // it throws, a formatted "ServerFDNotResponding" error is returned before any
                    // parsing.
                    var temp = entities.User.FirstOrDefault();
                }
                catch (Exception)
                {
                    Reports errorReport = new Reports();
                    return errorReport.FormatErrorMesaageData(GenericHandler.GetResourceValue("ServerFDNotResponding"));
                }
            }

            string returnResponse = string.Empty;
            try
            {
                ParseXmlNAction parseNActionResponse = new ParseXmlNAction();
                //Parse the request and validate the request.
                returnResponse = Convert.ToString(parseNActionResponse.ParseNSendRequest(xml));

                //Store Return Response to trace Log
                GenericHandler.CreateFunctionStartTrace("Response", returnResponse + Environment.NewLine);

                //Return function end trace.
                GenericHandler.CreateFunctionEndTrace(functionName);

                //Insert the complete trace log to table.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());

                // TraceLog is held statically on GenericHandler, so without clearing it the next
                // request's trace would be appended to this one.
                GenericHandler.TraceLog.Clear();

            }
            catch (Exception ex)
            {
                //Insert the complete trace log to table.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();

                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                ParseXmlNAction parseXML = new ParseXmlNAction();
                return parseXML.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
            }


            // An empty reply from the parser gets the same "05" error response as an exception
            // does.
            if (string.IsNullOrEmpty(returnResponse))
            {
                ParseXmlNAction parseXML = new ParseXmlNAction();
                returnResponse = parseXML.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
            }

            return returnResponse;

        }
    }
}

/*
 * Reads the numeric function code from a raw request, taking the first FunctionCode element of an
 * XML request or the first field of a separator-delimited request, and throws the configured error
 * message when no code is found.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Function to get Function Code From Request Either start with Xml or simple split request
        /// </summary>
        /// <param name="Request">Raw request text</param>
        /// <returns>Function Code</returns>
        private static int GetFunctionCode(string Request)
        {
            string _ParadigmGateway = MethodBase.GetCurrentMethod().Name;

            StringBuilder _ErrorTrace = new StringBuilder();
            _ErrorTrace.Append("Request : ");
            _ErrorTrace.Append(Request);
            _ErrorTrace.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(_ParadigmGateway, _ErrorTrace.ToString());
            int functionCode = 0;
            bool _TmpFlag = true;
            string Pattern;
            if (IsXmlExist(Request))
            {
                try
                {
                    XElement _LoyaltyNModel = XElement.Parse(Request);
                    // A missing FunctionCode element yields a null string, which converts to 0.
                    // Non-numeric text raises a FormatException, which is logged and also leaves
                    // 0.
                    functionCode = Convert.ToInt32(_LoyaltyNModel.Descendants("FunctionCode").Select(p => p.Value.ToString()).ElementAtOrDefault(0));
                }
                catch (FormatException fe)
                {
                    WriteLog("GetFunctionCode" + fe.ToString());
                }
            }
            else
            {
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    try
                    {
                        Pattern = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                        string[] _Request = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, Pattern);
                        if (!object.Equals(_Request, null) && _Request.Length > 1)
                        {
                            // The flag is cleared before converting, so any request that splits
                            // into two or more fields skips the error below, even if conversion
                            // then fails and 0 is returned.
                            _TmpFlag = false;
                            // Takes the text after the separator in the first field. A field
                            // without one raises an index exception, which is caught and logged.
                            functionCode = Convert.ToInt32(_Request[0].Split(ParadigmStaticValue.split_equals)[1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog("Exception in GetFunctionCode " + ex.ToString());
                    }
                }
            }
            // A code of 0 from XML, from a request without the separator, or from a request giving
            // fewer than two fields raises the error, and then no end trace is written.
            if (_TmpFlag && functionCode.Equals(0))
                throw new Exception(GenericHandler.GetResourceValue("ErrorRequestMsg"));
            
            GenericHandler.CreateFunctionEndTrace(_ParadigmGateway);
            return functionCode;
        }
    }
}

/*
 * Sends raw gift card request strings to ParseXmlNAction and, whatever the outcome, saves the
 * request, the response and a derived message and user id as a LogDetails row through the Entity
 * Framework context. WriteLog is a static helper shared by all callers. It uses one lock and
 * appends trace lines to a daily file when tracing is turned on in configuration. The other public
 * methods pass their arguments to a new DLTransaction or ParseXmlNAction on each call and return
 * the result unchanged.
 */
using System;
using System.IO;
using System.Configuration;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Linq;
using System.Data.Entity.Core.EntityClient;  
using System.Data.Entity.Infrastructure;

using ParadigmGateway.Utility;
using GiftCardTransaction.DAL;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Interfaces;
using GiftCardTransaction.Model;

namespace GiftCardTransaction.Business
{
    public class GiftCardHandleRequest
    {
        /// <summary>
        /// One lock shared by every caller, so concurrent WriteLog calls never write the same daily
        /// file at the same moment.
        /// </summary>
        private static object objcetlock = new object();
        /// <summary>
        /// Read once when the class is first used. A missing setting converts to false, which
        /// leaves logging off.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        private static string LogDirectory = ConfigurationManager.AppSettings["GiftCardLogDirectory"];
        /// <summary>
        /// Appends a message to the daily trace log file
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLog(string message)
        {
            lock (objcetlock)
            {
                if (IsLogEnabled)
                {
                    if (!Directory.Exists(LogDirectory))
                        Directory.CreateDirectory(LogDirectory);
                    // Opens the file in append mode. The name comes from the local date, so each
                    // day gets its own file and later calls add to it.
                    StreamWriter writer = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                    writer.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                    writer.Flush();
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Passes the request string to the parser. It always tries to write one LogDetails row in
        /// finally, then returns the parser's result in its original form, not the JSON sent to the
        /// log.
        /// </summary>
        public object ProcessRequest(string xml)
        {
            WriteLog("entered in ProcessRequest function");
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            string parameters = new System.Text.StringBuilder()
                .Append("xml : ")
                .Append(xml)
                .Append(Environment.NewLine)
                .ToString();
            GenericHandler.CreateFunctionStartTrace(methodName,parameters);
            WriteLog("entered in ProcessRequest function");
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                // The existence check only changes what gets traced. Processing continues whether
                // or not the database exists.
                if (!context.Database.Exists())
                { 
                    WriteLog("entered in database exist or not function");
                }
                WriteLog("out from database exist or not function");

                object ReturnData = null;
                object LogReturnData = null;
                try
                {
                    ParseXmlNAction parser = new ParseXmlNAction();
                    WriteLog("entered in ParseNSendRequest function");
                    // Both variables start with the same result. ReturnData may later be replaced
                    // by its JSON text for the log, while LogReturnData is what the caller gets
                    // back.
                    ReturnData = LogReturnData = parser.ParseNSendRequest(xml);
                    GenericHandler.CreateFunctionStartTrace("Response", ReturnData + Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName);
                    WriteLog("Response Data: " + ReturnData);
                }
                catch
                {
                    // The finally block still saves the log row before this value is returned. If
                    // the parser itself threw, ReturnData is still null here.
                    return ReturnData;
                }
                finally
                {
                    LogDetails logdetail = new LogDetails();
                    // The tag must appear after position 0. The message skips the tag plus one
                    // more character. Example: for "X&R01=OK", IndexOf gives 2, so the substring
                    // starts at 6 and yields "OK".
                    if (ReturnData != null && ReturnData.ToString().IndexOf("R01") > 0) {
                        logdetail.Message = ReturnData.ToString().Substring(ReturnData.ToString().IndexOf("R01") + 4);
                    }
                    else
                    {
                        JavaScriptSerializer Jss = new JavaScriptSerializer();
                        logdetail.Message = "Gift Card Report For Tap";

                        // Only the Response column gets this JSON. If the parser threw,
                        // LogReturnData is null and the serialized form of null is stored.
                        ReturnData = Jss.Serialize(LogReturnData);
                    }
                    // The user id is the text between the S01 tag plus one character and "&S02".
                    // Example: for "A&S01=42&S02=x", the prefix is "A&S01=42", S01 is at 2, and
                    // cutting from 6 gives "42".
                    if ((xml.IndexOf("&S02")) > 0 && xml.IndexOf("S01") > 0) {
                        logdetail.UserId = xml.Substring(0, xml.IndexOf("&S02")).Substring(xml.IndexOf("S01") + 4);
                    }
                    logdetail.Request = xml;
                    logdetail.Response = ReturnData.ToString();
                    logdetail.FirstDataRequest =null;
                    logdetail.FirstDataResponse = null;
                    logdetail.API_Name= "GiftCardTransaction";
                    logdetail.DateTime = DateTime.UtcNow;
                    // The row is added and saved in finally, so it is attempted on both success
                    // and failure. An exception from SaveChanges would replace the method's
                    // result.
                    context.LogDetails.Add(logdetail);
                    context.SaveChanges();
                }
                // The raw parser result goes back to the caller. A JSON string would only be
                // produced for the log entry.
                return LogReturnData;
            }
        }
        /// <summary>
        /// Follows exactly the same steps as ProcessRequest: parse and send, save the LogDetails
        /// row in finally, and return the unserialized parser result.
        /// </summary>
        public object ProcessRequest1(string xml)
        {
            WriteLog("entered in ProcessRequest function");
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            string parameters = new System.Text.StringBuilder()
                .Append("xml : ")
                .Append(xml)
                .Append(Environment.NewLine)
                .ToString();
            GenericHandler.CreateFunctionStartTrace(methodName, parameters);
            WriteLog("entered in ProcessRequest function");
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                if (!context.Database.Exists())
                {
                    WriteLog("entered in database exist or not function");
                }
                WriteLog("out from database exist or not function");

                object ReturnData = null;
                object LogReturnData = null;
                try
                {
                    ParseXmlNAction parser = new ParseXmlNAction();
                    WriteLog("entered in ParseNSendRequest function");
                    ReturnData = LogReturnData = parser.ParseNSendRequest(xml);
                    GenericHandler.CreateFunctionStartTrace("Response", ReturnData + Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName);
                    WriteLog("Response Data: " + ReturnData);
                }
                catch
                {
                    return ReturnData;
                }
                finally
                {
                    LogDetails logdetail = new LogDetails();
                    if (ReturnData != null && ReturnData.ToString().IndexOf("R01") > 0)
                    {
                        logdetail.Message = ReturnData.ToString().Substring(ReturnData.ToString().IndexOf("R01") + 4);
                    }
                    else
                    {
                        JavaScriptSerializer Jss = new JavaScriptSerializer();
                        logdetail.Message = "Gift Card Report For Tap";

                        ReturnData = Jss.Serialize(LogReturnData);
                    }
                    if ((xml.IndexOf("&S02")) > 0 && xml.IndexOf("S01") > 0)
                    {
                        logdetail.UserId = xml.Substring(0, xml.IndexOf("&S02")).Substring(xml.IndexOf("S01") + 4);
                    }
                    logdetail.Request = xml;
                    logdetail.Response = ReturnData.ToString();
                    logdetail.FirstDataRequest = null;
                    logdetail.FirstDataResponse = null;
                    logdetail.API_Name = "GiftCardTransaction";
                    logdetail.DateTime = DateTime.UtcNow;
                    context.LogDetails.Add(logdetail);
                    context.SaveChanges();
                }
                return LogReturnData;
            }
        }

        public GiftCardOfferAdsResp GetGiftCardOfferAdsdetails(string RequestId)
        {
            GiftCardOfferAdsResp GetAdsOffer = new GiftCardOfferAdsResp();
            DLTransaction objgd = new DLTransaction();
            // The object created above is discarded and replaced by whatever the data layer
            // returns, which may be null.
            GetAdsOffer= objgd.GetGiftCardOfferAdsData(RequestId);
            return GetAdsOffer;
        }
        public Boolean UpdateRecordInGiftCardOfferAd(string OfferId, string SavedStatus)
        {
            Boolean Success = false;
            DLTransaction objgd = new DLTransaction();
            Success = objgd.UpdateRecordInGiftCardOfferAd(OfferId, SavedStatus);
            return Success;
        }
        /// <summary>
        /// Any exception from the data layer is written to the trace log and reported as false, so
        /// callers cannot tell a failure from a refused redemption.
        /// </summary>
        public Boolean RedeemGiftCardOffer(string GiftCardNum, decimal OrderSubTotalAmount)
        {
            Boolean status = false;
            try
            {
                DLTransaction objgd = new DLTransaction();
                status = objgd.RedeemGiftCardOffer(GiftCardNum, OrderSubTotalAmount);
                return status;
            }
            catch (Exception ex)
            {
                GiftCardHandleRequest.WriteLog("Get GiftCard Offer Redeem details " + ex?.ToString());
            }         
            return status;
        }
        /// <summary>
        /// Uses GenerateDigitalGiftcard, while GenerateDigitalGiftCardMulti below uses
        /// GenerateDigitalGiftCardById with the same request type.
        /// </summary>
        public DigitalGIftCardResponse GenerateGiftcardNumber(DigitalGiftCardRequest objGiftCardRequest)
        {
            DLTransaction objGD = new DLTransaction();
            DigitalGIftCardResponse objRes = new DigitalGIftCardResponse();
            objRes = objGD.GenerateDigitalGiftcard(objGiftCardRequest);
            return objRes;
        }

        /// <summary>
        /// Sends the request to the parser's GiftCardOfferAds and returns its response without
        /// checking it.
        /// </summary>
        public GiftCardOfferAdsResponse GiftCardOfferAds(GiftCardOfferAdsRequest Request)
        {
            ParseXmlNAction parser = new ParseXmlNAction();
            GiftCardOfferAdsResponse Response = null;

            Response = parser.GiftCardOfferAds(Request);

            return Response;
        }

        public DigitalGIftCardResponse GenerateDigitalGiftCardMulti(DigitalGiftCardRequest objGiftCardRequest)
        {
            DLTransaction objGD = new DLTransaction();
            DigitalGIftCardResponse objRes = new DigitalGIftCardResponse();
            objRes = objGD.GenerateDigitalGiftCardById(objGiftCardRequest);
            return objRes;
        }
    }
}

/*
 * Takes a raw gateway request in XML or separator-delimited text, finds its function code, and for
 * codes 800 and 810 builds an ISO 8583 transaction entity that SendTransaction sends to Paradigm.
 * GetFunctionCode and IsXmlExist detect the format and extract the code. ParseNSendRequest checks
 * the user against the database or restaurant information, then sends the request. The instance
 * fields timerCountDown, response and timer are shared with TORRequestEvent, a timer callback that
 * resends a transaction or sends a TOR request. The private static helpers build Bit 48 data,
 * retrieval reference numbers and short alphanumeric codes, and classify card and tax types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Threading;
using log4net;
using System.Diagnostics;
using CAPKeyDownload.Entities;
using CAPKeyDownload.Business;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        #region Variables    
        /// <summary>
        /// Shared countdown that TORRequestEvent decrements on each tick; ParseNSendRequest puts it
        /// back to 4 after every successful send, so the next timed sequence starts from a full
        /// count.
        /// </summary>
        private int timerCountDown = 4;
        /// <summary>
        /// Holds the last reply obtained by TORRequestEvent; ParseNSendRequest clears it after each
        /// send so an earlier timer reply is not mixed with a new transaction.
        /// </summary>
        string response = string.Empty;
        /// <summary>
        /// Timer that drives TORRequestEvent; it is disposed either by the callback when the
        /// countdown reaches zero or by the error path of ParseNSendRequest.
        /// </summary>
        private System.Threading.Timer timer;

        #endregion Variables

        #region MainBusinessMethods

        /// <summary>
        /// This method contains all the steps to send request to Paradigm and get response
        /// </summary>
        /// <param name="Requestdata"></param>
        /// <returns></returns>
        public object ParseNSendRequest(string Requestdata)
        {

            // Every method here starts by recording its name and arguments in GenericHandler's
            // trace; on failure the catch blocks write that accumulated trace out and clear it.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Requestdata : "); strConstructor.Append(Requestdata); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            object objResult = null;
            string strResult = string.Empty;
            Stopwatch sw = new Stopwatch();
            try
            {
                // GetFunctionCode throws on unusable input, so anything it returns has already
                // been validated. The value 0 still reaches the else branch below and fails with
                // InvalidFunctionCode.
                int funCode = GetFunctionCode(Requestdata);
                if (funCode > 0)
                {
                    switch (funCode)
                    {
                        // Function code 800: fill a TransactionRequest, check the user, then send
                        // it through SendCAPRequest.
                        case 800:
                            // FillData returns object, so the cast assumes FillData gives a
                            // TransactionRequest for code 800; any other type throws
                            // InvalidCastException here, which is caught below.
                            TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, funCode);
                            objTransactionRequest.Industry = objTransactionRequest.Industry; 
                            //to check Industry is retail
                            using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                            {
                                List<UserDetailsRest> UserDetail = new List<UserDetailsRest>();
                                // This query is deferred. It only runs against the database when
                                // the retail branch materialises it with ToList; the restaurant
                                // and ticket branch never executes it.
                                var user = dbContext.User.Where(p => p.UserId == objTransactionRequest.UserID);
                                // Industry comparisons are exact and case-sensitive. An industry
                                // other than "retail", "restaurant" or "ticket" leaves UserDetail
                                // empty and so ends in the "Invalid User" response below.
                                if (objTransactionRequest.Industry == "retail")
                                {

                                    // Projects the matching user rows into UserDetailsRest,
                                    // pulling merchant and terminal ids, category code and system
                                    // trace; zero rows means the user id is unknown.
                                    UserDetail = user.Select(m => new UserDetailsRest
                                    {
                                        UserId = m.UserId,
                                        UserName = m.UserName,
                                        CreditMerchantID = m.CreditMerchantID,
                                        CreditTerminalID = m.CreditTerminalID,
                                        DebitMerchantID = m.DebitMerchantID,
                                        DebitTerminalID = m.DebitTerminalID,
                                        MerchantCategoryCode = m.MerchantCategoryCode,
                                        SystemTrace = m.SystemTrace
                                    }).ToList();
                                }
                                else if (objTransactionRequest.Industry == "restaurant" || objTransactionRequest.Industry == "ticket")
                                {
                                    //to check Industry is restaurant
                                    RestaurantInformation restaurantInformation = new RestaurantInformation();
                                    // Restaurant and ticket users are looked up through
                                    // RestaurantInformation instead of the User table, giving the
                                    // same UserDetailsRest shape so the check below covers both
                                    // sources.
                                    UserDetail = restaurantInformation.GetUserDetailsByID(objTransactionRequest.UserID);
                                }

                                // An unknown user is not treated as an exception. A formatted
                                // error message is returned to the caller, and the using block
                                // disposes the data context on the way out.
                                if (Equals(UserDetail, null) || UserDetail.Count() == 0)
                                {
                                    Reports report = new Reports();
                                    return report.FormatErrorMesaageData("Invalid User");
                                }
                            }

                            if (objTransactionRequest != null)
                            {
                                // The request's numeric MessageType is cast straight to the
                                // MessageType enum, so it must already hold a valid enum value
                                // such as one produced by GetMessageType.
                                MessageType msgType = (MessageType)objTransactionRequest.MessageType;
                                // SetEntities turns the request into the ISO 8583 field set for
                                // the given user and message type; the resulting entity is what
                                // goes on the wire.
                                Iso8583TransactionEntities objTransEntity = SetEntities(objTransactionRequest, objTransactionRequest.UserID, msgType);
                                SendTransaction objSendTransaction = new SendTransaction();
                                objResult = objSendTransaction.SendCAPRequest(objTransactionRequest.UserID, msgType, objTransEntity);
                                // Resetting the shared countdown and reply after a send prepares
                                // the state TORRequestEvent reads for a later timed sequence.
                                timerCountDown = 4;
                                response = string.Empty;
                                // A null or empty reply from Paradigm is turned into an exception,
                                // so the caller never receives an empty success result.
                                if (string.IsNullOrEmpty(Convert.ToString(objResult)))
                                {
                                    throw new Exception("Response Not Found!");
                                }
                            }
                            else
                            {
                                throw new Exception("Error in setting transaction request");
                            }
                            break;

                        // Function code 810 follows the same validation path as 800 but sends
                        // through DownloadCAPkeyData instead of SendCAPRequest.
                        case 810:
                            TransactionRequest objTransactionRequest810 = (TransactionRequest)FillData(Requestdata, funCode);
                            objTransactionRequest810.Industry = objTransactionRequest810.Industry;
                            //to check Industry is retail
                            using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                            {
                                List<UserDetailsRest> UserDetail = new List<UserDetailsRest>();
                                // Deferred query as in the 800 branch; it runs only for the retail
                                // industry.
                                var user = dbContext.User.Where(p => p.UserId == objTransactionRequest810.UserID);
                                if (objTransactionRequest810.Industry == "retail")
                                {

                                    // Same projection as the 800 branch; it must stay in step with
                                    // that branch if fields are added.
                                    UserDetail = user.Select(m => new UserDetailsRest
                                    {
                                        UserId = m.UserId,
                                        UserName = m.UserName,
                                        CreditMerchantID = m.CreditMerchantID,
                                        CreditTerminalID = m.CreditTerminalID,
                                        DebitMerchantID = m.DebitMerchantID,
                                        DebitTerminalID = m.DebitTerminalID,
                                        MerchantCategoryCode = m.MerchantCategoryCode,
                                        SystemTrace = m.SystemTrace
                                    }).ToList();
                                }
                                else if (objTransactionRequest810.Industry == "restaurant" || objTransactionRequest810.Industry == "ticket")
                                {
                                    //to check Industry is restaurant
                                    RestaurantInformation restaurantInformation = new RestaurantInformation();
                                    // Restaurant and ticket users come from RestaurantInformation
                                    // here too.
                                    UserDetail = restaurantInformation.GetUserDetailsByID(objTransactionRequest810.UserID);
                                }

                                // Unknown user: returns the formatted "Invalid User" message
                                // instead of throwing.
                                if (Equals(UserDetail, null) || UserDetail.Count() == 0)
                                {
                                    Reports report = new Reports();
                                    return report.FormatErrorMesaageData("Invalid User");
                                }
                            }
                            if (objTransactionRequest810 != null)
                            {
                                MessageType msgType = (MessageType)objTransactionRequest810.MessageType;
                                Iso8583TransactionEntities objTransEntity = SetEntities(objTransactionRequest810, objTransactionRequest810.UserID, msgType);
                                SendTransaction objSendTransaction = new SendTransaction();
                                // Sends the entity as a CAP key download request and keeps the
                                // reply as the result.
                                objResult = objSendTransaction.DownloadCAPkeyData(objTransactionRequest810.UserID, msgType, objTransEntity);
                                // Resets the shared timer state exactly as the 800 branch does.
                                timerCountDown = 4;
                                response = string.Empty;
                                // An empty download reply is also treated as a failure.
                                if (string.IsNullOrEmpty(Convert.ToString(objResult)))
                                {
                                    throw new Exception("Response Not Found!");
                                }
                            }
                            else
                            {
                                throw new Exception("Error in setting transaction request");
                            }
                            break;

                        // A positive code other than 800 or 810 is rejected with the
                        // InvalidFunctionCode resource text.
                        default:
                            throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                else
                {
                    // Reached when GetFunctionCode returns 0, which happens for separator input
                    // whose code part is 0.
                    throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                }
                // The end trace is written only on the normal path that falls out of the switch;
                // the early "Invalid User" returns leave the method before this line.
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // Writes the accumulated trace, then clears it so the next request starts with an
                // empty trace.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // Both the exception and its inner exception are logged, since the wrapped
                // failures raised below Paradigm calls carry their detail in the inner exception.
                ErrorLogging.LogError(ex.InnerException);
                // Builds the generic "05" error response from the ErrorResponseMsg resource before
                // the exception is rethrown.
                objResult = ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                // If the stopwatch was running, a timed sequence is in progress, so the stopwatch
                // is stopped and the shared timer disposed to stop further TORRequestEvent ticks.
                if (sw.IsRunning)
                {
                    sw.Stop();
                    timer.Dispose();
                }
                // Rethrows the inner exception rather than the caught one, so callers receive the
                // underlying cause.
                throw ex.InnerException;
            }

            return objResult;
        }


        /// <summary>
        /// This method is used to save cash transaction details in database and send response.
        /// </summary>
        /// <param name="objTransactionRequest"></param>
        /// <returns></returns>


        #region TRA-1568 (Web API Tags Changes)  

        /*This FUnction is used to check the function code to specify request type*/
      
        public static int GetFunctionCode(string Request)
        {

            // Trace start for function code detection; the raw request is logged as given.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Request : "); strConstructor.Append(Request); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            int funCode = 0;
            // Stays true for XML input and for input with no usable separator format. In those
            // cases a result of 0 is an error; a code parsed from separator input with enough
            // parts is returned even when it is 0.
            bool IsCheckFunCode = true;
            // Format detection tries XML first. Only input that fails to load as XML is examined
            // for the separator format.
            if (IsXmlExist(Request))
            {
                try
                {
                    // Takes the text of the first FunctionCode element at any depth. If there is
                    // none, ElementAtOrDefault yields null and Convert.ToInt32 turns that into 0,
                    // which the check below rejects. For example, a FunctionCode element
                    // containing 810 gives 810, while "abc" raises FormatException.
                    funCode = Convert.ToInt32(XElement.Parse(Request).Descendants("FunctionCode").Select(p => p.Value).ElementAtOrDefault(0));
                }
                catch (FormatException ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    // A non-numeric FunctionCode is logged and rethrown unchanged to
                    // ParseNSendRequest.
                    throw;
                }
            }
            else if (Request.Contains(ParadigmStaticValue.splitand))
            {
                try
                {
                    // The tag-matching pattern comes from the Regex_RequestResponseTag resource
                    // and is passed to SplitTagOnSeperator along with the splitand separator.
                    string RegexArray = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    string[] requestString = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, RegexArray);
                    // At least two pieces are required. The first piece must be the function code
                    // entry, written as a key and a value joined by split_equals.
                    if (!Equals(requestString, null) && requestString.Length > 1)
                    {
                        IsCheckFunCode = false;
                        // Takes the text after the first split_equals in the first piece. A first
                        // piece without that separator throws IndexOutOfRangeException, and
                        // non-numeric text throws FormatException; both are handled by the catch
                        // below.
                        funCode = Convert.ToInt32(requestString[0].Split(ParadigmStaticValue.split_equals)[1]);

                    }

                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    // Unlike the XML branch, this rethrows the inner exception of the failure
                    // rather than the failure itself.
                    throw ex.InnerException;
                }
            }

            // Input that was neither XML nor separated into at least two pieces, or XML with a
            // zero or missing FunctionCode, ends here with the ErrorRequestMsg text.
            if (IsCheckFunCode && funCode.Equals(0))
            {
                throw new Exception(GenericHandler.GetResourceValue("ErrorRequestMsg"));
            }

            GenericHandler.CreateFunctionEndTrace(functionName);

            return funCode;
        }

        /*This FUnction is used to check the xml tag to specify request  format is xml format */
       
        private static bool IsXmlExist(string strXml)
        {
            // Returns true only when the whole string loads as an XML document; any XmlException
            // means the request is treated as non-XML.
            bool isValidXml = true;

            try
            {

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver set, loading does not fetch external DTDs or entities, so this
                // check never reaches outside the process.
                doc.XmlResolver = null;
                doc.LoadXml(strXml);

            }
            catch (System.Xml.XmlException)
            {
                isValidXml = false;
            }

            return isValidXml;


        }
        #endregion TRA-1568 (Web API Tags Changes)

        #region TRA-1570 and 1569 (CAP Key APIs - Login and Download / Web API Tags Changes)


        #endregion TRA-1570 and 1569 (CAP Key APIs - Login and Download / Web API Tags Changes)




        /// <summary>
        /// This method is used to prepare unique data for TOR request on Bit48
        /// </summary>
        /// <param name="isTOR"></param>
        /// <returns></returns>
        private static string GetBit48dataForReversalreason(bool isTOR)
        {
            // Builds the fixed Bit 48 text for reversal messages; only the final class code
            // depends on isTOR.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("isTOR : "); strConstructor.Append(isTOR); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strResult = string.Empty;
            try
            {
                // The result is the literal prefix, then the reversal reason, then the class code.
                // For isTOR true this gives "|00|06" + "25" + "4021" = "|00|06254021", always
                // twelve characters.
                StringBuilder strTORReform48 = new StringBuilder("|00|06");
                string strReversalreason = "25";
                // isTOR selects between the two class codes; TORRequestEvent always passes true.
                string strClassCodeReversalOrTORException = (isTOR) ? "4021" : "4000";
                strResult = strTORReform48.Append(strReversalreason).Append(strClassCodeReversalOrTORException).ToString();
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return strResult;
        }

        /// <summary>
        /// This method is used to generate the Retrieval number
        /// </summary>
        /// <param name="number"></param>
        /// <param name="systemTrace"></param>
        /// <param name="TerminalId"></param>
        /// <returns></returns>
        private static string SetRetrievalRefNumber(int number, string systemTrace, string TerminalId)
        {
            // Trace start listing the three inputs used to build the reference number.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("number : "); strConstructor.Append(number); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("systemTrace : "); strConstructor.Append(systemTrace); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("TerminalId : "); strConstructor.Append(TerminalId); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strRefNum = string.Empty;
            try
            {
                // Keeps only the last two characters of the terminal id. A terminal id shorter
                // than two characters throws ArgumentOutOfRangeException, which is logged and
                // rethrown.
                string terId = TerminalId.Substring(TerminalId.Length - 2);
                // When the system trace has reached ParadigmStaticValue.MaxsystemTrace, the
                // leading counter is bumped by one so the reference still differs from the
                // previous one.
                if (systemTrace.Equals(ParadigmStaticValue.MaxsystemTrace))
                {
                    number += 1;
                }
                // The result is the counter padded on the left to at least four characters, then
                // the two terminal characters, then the trace. For example, number 7, terminal
                // "T123" and trace "000045" give the padded 7, then "23", then "000045"; a counter
                // above 9999 is not truncated.
                strRefNum = number.ToString().PadLeft(4, ParadigmStaticValue.Zero) + terId + systemTrace;
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return strRefNum;
        }

        /// <summary>
        /// This method is used to generate alpha Numeric data
        /// </summary>
        /// <param name="pNumber"></param>
        /// <returns></returns>
        private static string GetUniqueAlphaNumericSizeFive(string pNumber)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("pNumber : "); strConstructor.Append(pNumber); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            string strResult = string.Empty;
            try
            {
                // The character table for values from 100000 up to 359999; indexes 10 to 35 are
                // used, so the table must hold at least 36 characters.
                string alphaLetter = ParadigmStaticValue.KeyArray;
                // A null or empty input returns an empty string, and a non-numeric one throws
                // FormatException through the catch.
                if (!string.IsNullOrEmpty(pNumber))
                {
                    int number = Convert.ToInt32(pNumber);
                    if (number < 100000)
                    {
                        // Values below 100000 are padded to five characters, so "42" becomes 42
                        // padded on the left to width five.
                        strResult = number.ToString().PadLeft(5, ParadigmStaticValue.Zero);
                    }
                    else if (number >= 100000 && number < 360000)
                    {
                        // For 100000 to 359999, the first two characters of the input string
                        // choose a table letter and the last four digits follow. "123456" gives
                        // KeyArray[12] followed by "3456". Because the index comes from the
                        // string, input with leading zeros such as "0123456" picks index 1
                        // instead.
                        int alpha = (string.IsNullOrEmpty(pNumber.Substring(0, 2))) ? 0 : Convert.ToInt32(pNumber.Substring(0, 2));
                        strResult = ((string.IsNullOrEmpty(alphaLetter[alpha].ToString())) ? Convert.ToString(ParadigmStaticValue.Zero) : Convert.ToString(alphaLetter[alpha])) + pNumber.Substring(pNumber.Length - 4, 4);
                    }
                    else
                    {
                        // Values of 360000 and above keep only their last four digits, so the
                        // result is four characters rather than five.
                        strResult = pNumber.Substring(pNumber.Length - 4, 4);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return strResult;
        }

        /// <summary>
        /// This method is used to classify the cardtype as Credit or Debit requests
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        
        private static int GetMessageType(string cardType, string id)
        {
            // Turns a card type name and a transaction id into a MessageType number; 0 means the
            // combination is not recognised.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("cardType : "); strConstructor.Append(cardType); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("id : "); strConstructor.Append(id); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            int type = 0;
            try
            {
                // Without a card type, the id is taken as the message type number directly.
                if (string.IsNullOrEmpty(cardType))
                {
                    // when card type is not defined need to check based on transaction type
                    type = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                }
                // Card type names are compared case-insensitively against the CardType enum names.
                // A credit id is used as the enum number directly, so for credit cards the id must
                // already match MessageType values.
                if (cardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                {
                    type = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                }
                // Debit ids are translated, since they are transaction type numbers and not
                // MessageType values. "1" becomes DebitSale, "2" DebitrefundRequest, "3"
                // DebitReversalRequest and "11" DebitCashBack; any other id gives 0.
                if (cardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                {
                    switch (id)
                    {
                        case "1":
                            type = (int)MessageType.DebitSale;//must map values with enum cause this variable basically represents transaction type
                            break;
                        case "2":
                            type = (int)MessageType.DebitrefundRequest;
                            break;
                        case "3":
                            type = (int)MessageType.DebitReversalRequest;
                            break;
                        case "11":
                            type = (int)MessageType.DebitCashBack;
                            break;
                        default:
                            type = 0;
                            break;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return type;
        }

        /// <summary>
        /// This method is used to calculate Statetax and taxtax by Percentage and amount.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="percentage"></param>
        /// <returns></returns>
        private static double CalculateTaxes(double amount, double percentage)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("amount : "); strConstructor.Append(amount); strConstructor.Append(Environment.NewLine);
            strConstructor.Append("percentage : "); strConstructor.Append(percentage); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            double calAmount = 0.0;
            try
            {
                // Computes the tax as a percentage of the amount, then rounds to cents. For
                // example, amount 19.99 at 8.25 percent gives 1.649175, which rounds to 1.65.
                calAmount = (percentage * amount) / 100;
                // Midpoints are rounded away from zero rather than with the default banker's
                // rounding of Math.Round.
                calAmount = Math.Round(calAmount, 2, MidpointRounding.AwayFromZero);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return calAmount;
        }

        /// <summary>
        /// This method is used to check the tax should calculate for transaction or not.
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        private static bool IsTaxCalculative(MessageType msgType)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("msgType : "); strConstructor.Append(msgType); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            bool IsTax = true;
            try
            {
                // Sales, cash-back and cash transactions carry tax. Reversals, refunds and every
                // other message type, including the TOR types, return false.
                switch (msgType)
                {
                    case MessageType.CreditSale:
                    case MessageType.DebitSale:
                    case MessageType.CreditCashback:
                    case MessageType.DebitCashBack:
                    case MessageType.Cash:
                        IsTax = true;
                        break;
                    case MessageType.CreditReversalRequest:
                    case MessageType.CreditRefundRequest:
                    case MessageType.DebitReversalRequest:
                    case MessageType.DebitrefundRequest:
                        IsTax = false;
                        break;
                    default:
                        IsTax = false;
                        break;
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return IsTax;
        }


        /// <summary>
        /// Timer callback; once the count-down is low enough it sends a TOR request to Paradigm.
        /// </summary>
        private void TORRequestEvent(object objTimerParameters)
        {
            // Runs on a timer thread and uses the instance fields timerCountDown, response and
            // timer, which it shares with ParseNSendRequest.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("objTimerParameters : "); strConstructor.Append(objTimerParameters); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            try
            {
                // Each tick lowers the countdown. Starting from 4, the first tick leaves 3 and
                // resends the original entity with its original message type. Ticks at 2, 1 and 0
                // send TOR requests, and the tick that reaches 0 also disposes the timer, making
                // it the last one.
                timerCountDown--;
                if (timerCountDown == 0)
                {
                    timer.Dispose();
                }
                Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
                TimerParameters objTimerPara = (TimerParameters)objTimerParameters;
                // Defaults to the original entity, so a tick above the threshold, or a message
                // type the switch does not list, resends the original request unchanged.
                Iso8583TransactionEntities objignore = objTimerPara._objTransEntity;
                if (timerCountDown <= 2)
                {
                    // Sets _messageType to the TOR type on the shared parameter object, so later
                    // ticks arrive with CreditTORRequest or DebitTORRequest. Those are listed here
                    // too and are rebuilt from the untouched original entity.
                    switch (objTimerPara._messageType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditReversalRequest:
                        case MessageType.CreditRefundRequest:
                        case MessageType.CreditCashback:
                        case MessageType.ReferralSale:
                        case MessageType.CreditTORRequest:
                            // A credit TOR copies the original entity field by field, keeping its
                            // Bit 48 data and CVV. It uses the credit sale processing code and a
                            // fresh local transmission time.
                            objTimerPara._messageType = MessageType.CreditTORRequest;
                            objTransEntity.RequestMessageType = MessageType.CreditTORRequest.ToString();
                            objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.PrimaryAccountNumber;
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            objTransEntity.AmountOfTransaction = objTimerPara._objTransEntity.AmountOfTransaction;
                            objTransEntity.TransmissionDateTime = objTimerPara._objTransEntity.TransmissionDateTime;
                            objTransEntity.SystemTrace = objTimerPara._objTransEntity.SystemTrace;
                            objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objTransEntity.DateLocalTrans = objTimerPara._objTransEntity.DateLocalTrans;
                            objTransEntity.CardExpirationDate = objTimerPara._objTransEntity.CardExpirationDate;
                            objTransEntity.MerchantCategoryCode = objTimerPara._objTransEntity.MerchantCategoryCode;
                            objTransEntity.PosEntryModePinCapability = objTimerPara._objTransEntity.PosEntryModePinCapability;
                            objTransEntity.NetworkInternationId = objTimerPara._objTransEntity.NetworkInternationId;
                            objTransEntity.PosConditionCode = objTimerPara._objTransEntity.PosConditionCode;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.RetrievalRefNumber = objTimerPara._objTransEntity.RetrievalRefNumber;
                            objTransEntity.TerminalId = objTimerPara._objTransEntity.TerminalId;
                            objTransEntity.MerchantId = objTimerPara._objTransEntity.MerchantId;
                            objTransEntity.FDPrivateUsageData48 = objTimerPara._objTransEntity.FDPrivateUsageData48;
                            objTransEntity.MerchantZipCode = objTimerPara._objTransEntity.MerchantZipCode;
                            objTransEntity.AdditionalPosData = objTimerPara._objTransEntity.AdditionalPosData;
                            // When track 2 data is present, the account number is the text before
                            // the split_equals separator and the expiry date is the first four
                            // characters after it. This overrides the values copied above, and the
                            // new entity carries no track 2 data.
                            if (!string.IsNullOrEmpty(objTimerPara._objTransEntity.Track2Data))
                            {
                                objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                objTransEntity.CardExpirationDate = (objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1]).Substring(0, 4);
                                objTransEntity.Track2Data = string.Empty;
                            }
                            objTransEntity.RequestTransactionAmount = objTimerPara._objTransEntity.RequestTransactionAmount;
                            objTransEntity.CardType = objTimerPara._objTransEntity.CardType;
                            objTransEntity.CVVCode = objTimerPara._objTransEntity.CVVCode;
                            objTransEntity.UserSystemTrace = objTimerPara._objTransEntity.UserSystemTrace;
                            objTransEntity.CustomerNumber = objTimerPara._objTransEntity.CustomerNumber;
                            objTransEntity.EcomURL = objTimerPara._objTransEntity.EcomURL;
                            objTransEntity.LaneNumber = objTimerPara._objTransEntity.LaneNumber;
                            objTransEntity.SellerID = objTimerPara._objTransEntity.SellerID;
                            // The rebuilt TOR entity replaces the original as the payload sent
                            // below.
                            objignore = objTransEntity;
                            break;
                        case MessageType.DebitSale:
                        case MessageType.DebitReversalRequest:
                        case MessageType.DebitrefundRequest:
                        case MessageType.DebitCashBack:
                        case MessageType.DebitTORRequest:
                            // A debit TOR also switches to the TOR type but uses the debit sale
                            // processing code. It starts from the default expiry date.
                            objTimerPara._messageType = MessageType.DebitTORRequest;
                            objTransEntity.RequestMessageType = MessageType.DebitTORRequest.ToString();
                            objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.PrimaryAccountNumber;
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.AmountOfTransaction = objTimerPara._objTransEntity.AmountOfTransaction;
                            objTransEntity.TransmissionDateTime = objTimerPara._objTransEntity.TransmissionDateTime;
                            objTransEntity.SystemTrace = objTimerPara._objTransEntity.SystemTrace;
                            objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objTransEntity.DateLocalTrans = objTimerPara._objTransEntity.DateLocalTrans;
                            objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                            objTransEntity.MerchantCategoryCode = objTimerPara._objTransEntity.MerchantCategoryCode;
                            objTransEntity.PosEntryModePinCapability = objTimerPara._objTransEntity.PosEntryModePinCapability;
                            objTransEntity.NetworkInternationId = objTimerPara._objTransEntity.NetworkInternationId;
                            objTransEntity.PosConditionCode = objTimerPara._objTransEntity.PosConditionCode;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.RetrievalRefNumber = objTimerPara._objTransEntity.RetrievalRefNumber;
                            objTransEntity.TerminalId = objTimerPara._objTransEntity.TerminalId;
                            objTransEntity.MerchantId = objTimerPara._objTransEntity.MerchantId;
                            // Debit TORs do not copy the original Bit 48 data. They use the fixed
                            // reversal text with the TOR class code, plus default encrypted PIN
                            // and SMID values for the reversal.
                            objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(true);
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                            objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                            // Track 2 supplies the account number and the four-character expiry as
                            // in the credit case.
                            if (!string.IsNullOrEmpty(objTimerPara._objTransEntity.Track2Data))
                            {
                                objTransEntity.PrimaryAccountNumber = objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                                objTransEntity.CardExpirationDate = (objTimerPara._objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1]).Substring(0, 4);
                                objTransEntity.Track2Data = string.Empty;
                            }
                            // Falls back to the default expiry when track 2 gave an empty one, so
                            // the field is never sent empty.
                            if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                            {
                                objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                            }
                            objTransEntity.RequestTransactionAmount = objTimerPara._objTransEntity.RequestTransactionAmount;
                            objTransEntity.CardType = objTimerPara._objTransEntity.CardType;
                            objTransEntity.UserSystemTrace = objTimerPara._objTransEntity.UserSystemTrace;
                            objTransEntity.CustomerNumber = objTimerPara._objTransEntity.CustomerNumber;
                            objTransEntity.EcomURL = objTimerPara._objTransEntity.EcomURL;
                            objTransEntity.LaneNumber = objTimerPara._objTransEntity.LaneNumber;
                            objTransEntity.SellerID = objTimerPara._objTransEntity.SellerID;
                            // Unlike the credit branch, CVVCode is not copied into the debit TOR
                            // entity.
                            objignore = objTransEntity;
                            break;
                        default:
                            break;
                    }
                }
                SendTransaction objSendTransaction = new SendTransaction();
                // Sends either the original or the TOR entity and keeps the reply in the shared
                // response field for ParseNSendRequest.
                response = objSendTransaction.SendCAPRequest(objTimerPara._userID, objTimerPara._messageType, objignore);
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, keeping the exception off the timer
                // thread; an exception left unhandled there would end the process.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
        }

        /*to handle timer functionality */
        private class TimerParameters
        {
            /// <summary>
            /// State object handed to the timer: the user id used for the send, the message type
            /// (overwritten with the TOR type on later ticks), and the original transaction entity,
            /// from which each TOR is rebuilt.
            /// </summary>
            public int _userID { get; set; }
            public MessageType _messageType { get; set; }
            public Iso8583TransactionEntities _objTransEntity { get; set; }
        }
        #endregion MainBusinessMethods
    }
}

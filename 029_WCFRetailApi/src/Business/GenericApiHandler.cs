/*
 * Turns a transaction request object into one delimited string of tag and value pairs, turns a
 * delimited reply string back into a TransactionApiResponse, and provides date-reformatting and
 * daily file logging helpers. Each ParseJsonStringRequest overload first calls the matching
 * GetFunctionCode overload, which writes FunctionCode onto the request, and only then appends tag
 * 0 with that code followed by the remaining tags in a fixed order. ParseJsonStringResponse reads
 * the reply by position rather than by key. The two static settings fields gate and locate
 * WriteLog output, and every catch block writes out and clears the shared GenericHandler.TraceLog
 * before logging and rethrowing.
 */
using System;
using System.IO;
using System.Text;
using System.Configuration;
using System.Reflection;
using WCFRetailApi.Utility;
using WCFRetailApi.TransactionEntities.Request_Response;

namespace WCFRetailApi.Business
{
    /// <summary>
    /// Holds no per-instance state; its only fields are static configuration values, so any
    /// instance behaves the same as another.
    /// </summary>
    public class GenericApiHandler
    {
        #region For Transaction operations

        /// <summary>
        /// Read once when the type is initialised; Convert.ToBoolean returns false for a missing
        /// setting, so logging stays off unless IsTraceEnabled is present and parses as true, and
        /// text that is not a boolean makes type initialisation throw.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        /// <summary>
        /// Base folder for the daily log files; like IsLogEnabled it is read once per process, so a
        /// changed setting is not picked up until the type is loaded again.
        /// </summary>
        private static string LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];
        /// <summary>
        /// Builds the outgoing string for a standard transaction: tag 0 carries the function code
        /// set by GetFunctionCode, and tags 1 to 38 follow in numeric order, each written as the
        /// tag text immediately followed by its value with nothing escaped.
        /// </summary>
        public string ParseJsonStringRequest(TransactionApiRequest objTransactionApiRequest)
        {
            string retValue = string.Empty;
            StringBuilder strBJsonInput = new StringBuilder();
            // GetCurrentMethod().Name yields the same name for both overloads, so the start and
            // end log lines do not show which overload ran.
            string strFunction = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + strFunction);
            try
            {
                // Must run before tag 0 is appended, because this call is what assigns
                // FunctionCode; an unmapped MessageType leaves the code at 0 and the string is
                // still built.
                GetFunctionCode(objTransactionApiRequest);

                // Only the first pair is appended without a leading separator; every later line
                // prefixes ParadigmStaticValue.splitand, so the result has no leading or trailing
                // separator. With three pairs T0v0, T1v1 and T2v2 the output is T0v0, separator,
                // T1v1, separator, T2v2.
                strBJsonInput.Append(ParadigmStaticValue.RequestTag0 + objTransactionApiRequest.FunctionCode.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag1 + objTransactionApiRequest.UserID.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag2 + objTransactionApiRequest.TransactionAmount.ToString());
                // String members such as CardNumber are concatenated directly, and concatenating a
                // null string adds nothing, so a null member still produces its tag with an empty
                // value.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag3 + objTransactionApiRequest.CardNumber);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag4 + objTransactionApiRequest.ExpiryDate);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag5 + objTransactionApiRequest.CardType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag6 + objTransactionApiRequest.CardCVV);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag7 + objTransactionApiRequest.Track2Data);
                // Tag 8 takes SystemTrace here, whereas the restaurant overload fills the same tag
                // from UserSystemTrace.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag8 + objTransactionApiRequest.SystemTrace.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag9 + objTransactionApiRequest.MessageType.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag10 + objTransactionApiRequest.ZipCode);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag11 + objTransactionApiRequest.StreetAddress);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag12 + objTransactionApiRequest.EncryptedPIN);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag13 + objTransactionApiRequest.CashbackAmount.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag14 + objTransactionApiRequest.SMID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag15 + objTransactionApiRequest.AuthCode);

                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag16 + objTransactionApiRequest.InvoiceNumber);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag17 + objTransactionApiRequest.FirstName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag18 + objTransactionApiRequest.LastName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag19 + objTransactionApiRequest.EMailId);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag20 + objTransactionApiRequest.Description);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag21 + objTransactionApiRequest.CompanyName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag22 + objTransactionApiRequest.AllowLotoGeneration.ToString());
                // Tags 23 to 25 are sent with no value in this overload; the restaurant overload
                // puts TipAmount in tag 24.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag23 + string.Empty);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag24 + string.Empty);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag25 + string.Empty);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag26 + objTransactionApiRequest.StateTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag27 + objTransactionApiRequest.MunicipalTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag28 + objTransactionApiRequest.TransAmtWithoutTax.ToString());
                // Here ManualTaxType goes in tag 29 and AllowServiceTax and ServiceTax in tags 30
                // and 31; the restaurant overload places the same three values in a different
                // order, so a tag position cannot be copied from one overload to the other without
                // checking.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag29 + objTransactionApiRequest.ManualTaxType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag30 + objTransactionApiRequest.AllowServiceTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag31 + objTransactionApiRequest.ServiceTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag32 + objTransactionApiRequest.MID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag33 + objTransactionApiRequest.TID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag34 + objTransactionApiRequest.DeviceModel);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag35 + objTransactionApiRequest.DeviceSerialNo);

                // CardType is sent twice, in tag 5 and again in tag 36.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag36 + objTransactionApiRequest.CardType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag37 + objTransactionApiRequest.ChipInfo);
                // Tag 38 is a fixed literal and is not taken from the request.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag38 + "mag_swipe");
                retValue = strBJsonInput.ToString();
            }
            catch (Exception ex)
            {
                // Writes out whatever the shared GenericHandler.TraceLog has accumulated and then
                // clears it, so the next failure logs only its own trace; the outer exception and
                // then its inner exception are passed to LogError before rethrowing.
                APIErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                APIErrorLogging.LogError(ex.InnerException);
                // The object rethrown is ex.InnerException, so callers receive the inner exception
                // rather than ex itself.
                throw ex.InnerException;
            }
            finally
            {
                strBJsonInput = null;
            }
            // Reached only on success, because the catch block always rethrows; a failed call
            // leaves a start line with no matching end line in the log.
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return retValue;
        }

        /// <summary>
        /// Restaurant variant of the builder: it first folds the tip into the transaction amount,
        /// then emits tags 0 to 46, adding AID, APPLabel, IAD, TVR and TSI in tags 39 to 43,
        /// PinFlag in tag 44, and two fixed values in tags 45 and 46.
        /// </summary>
        public string ParseJsonStringRequest(RestaurantTransactionAPIRequest objRestaurantTransactionApiRequest)
        {
            string retValue = string.Empty;
            StringBuilder strBJsonInput = new StringBuilder();
            string strFunction = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + strFunction);
            try
            {
                // TransactionAmount is replaced with amount plus tip before anything reads it, so
                // tag 2 carries the total while tag 24 still carries the tip alone; for an amount
                // of 20 and a tip of 3, tag 2 holds 23 and tag 24 holds 3.
                objRestaurantTransactionApiRequest.TransactionAmount = objRestaurantTransactionApiRequest.TransactionAmount + objRestaurantTransactionApiRequest.TipAmount;
                // Binds to the RestaurantTransactionAPIRequest overload, whose mapping differs
                // from the standard one for CreditSale.
                GetFunctionCode(objRestaurantTransactionApiRequest);

                strBJsonInput.Append(ParadigmStaticValue.RequestTag0 + objRestaurantTransactionApiRequest.FunctionCode.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag1 + objRestaurantTransactionApiRequest.UserID.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag2 + objRestaurantTransactionApiRequest.TransactionAmount.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag3 + objRestaurantTransactionApiRequest.CardNumber);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag4 + objRestaurantTransactionApiRequest.ExpiryDate);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag5 + objRestaurantTransactionApiRequest.CardType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag6 + objRestaurantTransactionApiRequest.CardCVV);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag7 + objRestaurantTransactionApiRequest.Track2Data);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag8 + objRestaurantTransactionApiRequest.UserSystemTrace.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag9 + objRestaurantTransactionApiRequest.MessageType.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag10 + objRestaurantTransactionApiRequest.ZipCode);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag11 + objRestaurantTransactionApiRequest.StreetAddress);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag12 + objRestaurantTransactionApiRequest.EncryptedPIN);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag13 + objRestaurantTransactionApiRequest.CashbackAmount.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag14 + objRestaurantTransactionApiRequest.SMID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag15 + objRestaurantTransactionApiRequest.AuthCode);

                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag16 + objRestaurantTransactionApiRequest.InvoiceNumber);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag17 + objRestaurantTransactionApiRequest.FirstName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag18 + objRestaurantTransactionApiRequest.LastName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag19 + objRestaurantTransactionApiRequest.EMailId);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag20 + objRestaurantTransactionApiRequest.Description);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag21 + objRestaurantTransactionApiRequest.CompanyName);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag22 + objRestaurantTransactionApiRequest.AllowLotoGeneration.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag23 + string.Empty);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag24 + objRestaurantTransactionApiRequest.TipAmount.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag25 + string.Empty);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag26 + objRestaurantTransactionApiRequest.StateTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag27 + objRestaurantTransactionApiRequest.MunicipalTax.ToString());
                // Tag 28 is sent empty here, where the standard overload sends TransAmtWithoutTax.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag28 + string.Empty);
                // In this overload AllowServiceTax, ServiceTax and ManualTaxType occupy tags 29,
                // 30 and 31 in that order.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag29 + objRestaurantTransactionApiRequest.AllowServiceTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag30 + objRestaurantTransactionApiRequest.ServiceTax.ToString());
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag31 + objRestaurantTransactionApiRequest.ManualTaxType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag32 + objRestaurantTransactionApiRequest.MID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag33 + objRestaurantTransactionApiRequest.TID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag34 + objRestaurantTransactionApiRequest.DeviceModel);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag35 + objRestaurantTransactionApiRequest.DeviceSerialNo);

                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag36 + objRestaurantTransactionApiRequest.CardType);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag37 + objRestaurantTransactionApiRequest.ChipInfo);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag38 + "mag_swipe");
                // Tags 39 to 44 exist only in this overload and copy the request members as they
                // stand, with no formatting or checks.
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag39 + objRestaurantTransactionApiRequest.AID);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag40 + objRestaurantTransactionApiRequest.APPLabel);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag41 + objRestaurantTransactionApiRequest.IAD);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag42 + objRestaurantTransactionApiRequest.TVR);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag43 + objRestaurantTransactionApiRequest.TSI);
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag44 + objRestaurantTransactionApiRequest.PinFlag.ToString());
                // Tags 45 and 46 are constants: the literal "Contact" and the number 1, which
                // 1.ToString() writes as "1".
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag45+ "Contact");
                strBJsonInput.Append(ParadigmStaticValue.splitand.ToString() + ParadigmStaticValue.RequestTag46 + 1.ToString());
                retValue = strBJsonInput.ToString();
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                APIErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }
            finally
            {
                strBJsonInput = null;
            }
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return retValue;
        }

        /// <summary>
        /// Splits the reply on '&amp;' and maps fields by position; each field must be a key, the
        /// ParadigmStaticValue.split_equals separator, then a value, and the value is the part at
        /// index 1. Positions used are 0 ResponseCode, 1 ApprovedOrDeclinedMessage, 2
        /// TransactionID, 3 OrderNumber, 6 AuthCode, 7 TransactionAmount and 8 SystemTrace;
        /// positions 4 and 5 and anything past 8 are not read.
        /// </summary>
        public TransactionApiResponse ParseJsonStringResponse(string Response)
        {
            StringBuilder strBJsonResponse = new StringBuilder();
            string strFunction = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + strFunction);
            TransactionApiResponse Output = new TransactionApiResponse();
            try
            {

                // A null reply, a reply with fewer than nine fields, or a read field with no key
                // separator throws (null reference or index out of range) and lands in the catch
                // block.
                string[] strFields = Response.Split('&');

                string APIResponStatus = Convert.ToString(strFields[1].Split(ParadigmStaticValue.split_equals)[1]);

                TransactionApiResponse ApiResponse = new TransactionApiResponse()
               {
                   ResponseCode = (Convert.ToString(strFields[0].Split(ParadigmStaticValue.split_equals)[1]).Length > 0 ? Convert.ToString(strFields[0].Split(ParadigmStaticValue.split_equals)[1]) : string.Empty),
                   ApprovedOrDeclinedMessage = (Convert.ToString(strFields[1].Split(ParadigmStaticValue.split_equals)[1]).Length > 0 ? Convert.ToString(strFields[1].Split(ParadigmStaticValue.split_equals)[1]) : string.Empty),
                   TransactionID = (strFields[2].Split(ParadigmStaticValue.split_equals)[1].Length > 0 ? Convert.ToInt32(strFields[2].Split(ParadigmStaticValue.split_equals)[1]) : 0),
                   OrderNumber = (Convert.ToString(strFields[3].Split(ParadigmStaticValue.split_equals)[1]).Length > 0 ? Convert.ToString(strFields[3].Split(ParadigmStaticValue.split_equals)[1]) : string.Empty),
                   AuthCode = (Convert.ToString(strFields[6].Split(ParadigmStaticValue.split_equals)[1]).Length > 0 ? Convert.ToString(strFields[6].Split(ParadigmStaticValue.split_equals)[1]) : string.Empty),
                   TransactionAmount = (strFields[7].Split(ParadigmStaticValue.split_equals)[1].Length > 0 ? Convert.ToDouble(strFields[7].Split(ParadigmStaticValue.split_equals)[1]) : 0),
                   SystemTrace = (strFields[8].Split(ParadigmStaticValue.split_equals)[1].Length > 0 ? Convert.ToInt32(strFields[8].Split(ParadigmStaticValue.split_equals)[1]) : 0),
                   TransactionDate = ParseDateTimeForResponse(Convert.ToString(DateTime.Now)),
                   TokenStatus = TokenValidator.TokenExpired,
               };
                // TransactionDate is the local clock at parse time passed through
                // ParseDateTimeForResponse, not a value from the reply, and TokenStatus is set to
                // TokenValidator.TokenExpired for each parsed reply.
                Output = ApiResponse;
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                APIErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return Output;
        }

        /// <summary>
        /// Sets FunctionCode on the request from its MessageType: the nine listed types all receive
        /// EncodedFunction.SendTransaction converted to a 16-bit integer and any other value gets
        /// 0. It returns nothing; its result is the assignment that the builder then reads for tag
        /// 0.
        /// </summary>
        public void GetFunctionCode(TransactionApiRequest objTransactionApiRequest)
        {
            // Casting a number to the enum does not validate it, so an undefined value falls
            // through to the default branch. This line runs before the try, so a null request
            // throws here and is caught by the calling builder's catch block instead.
            MessageType transactionType = (MessageType)objTransactionApiRequest.MessageType;
            string strFunction = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + strFunction);
            try
            {
                switch (transactionType)
                {
                    case MessageType.Cash:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditSale:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitSale:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditReversalRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitReversalRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditRefundRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitrefundRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditCashback:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitCashBack:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    default:
                        // The builder does not check for 0, so an unmapped type is still sent,
                        // with tag 0 set to 0.
                        objTransactionApiRequest.FunctionCode = 0;
                        break;
                }
                // The end line is logged inside the try, so it is skipped if an assignment in the
                // switch throws.
                WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                APIErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same mapping as the standard overload except for CreditSale, which is assigned the
        /// literal 202 rather than the SendTransaction code.
        /// </summary>
        public void GetFunctionCode(RestaurantTransactionAPIRequest objTransactionApiRequest)
        {
            MessageType transactionType = (MessageType)objTransactionApiRequest.MessageType;
            string strFunction = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + strFunction);
            try
            {
                switch (transactionType)
                {
                    case MessageType.Cash:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditSale:
                        objTransactionApiRequest.FunctionCode = 202;
                        break;
                    case MessageType.DebitSale:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditReversalRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitReversalRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditRefundRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitrefundRequest:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.CreditCashback:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    case MessageType.DebitCashBack:
                        objTransactionApiRequest.FunctionCode = Convert.ToInt16(EncodedFunction.SendTransaction);
                        break;
                    default:
                        objTransactionApiRequest.FunctionCode = 0;
                        break;
                }
                WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                APIErrorLogging.LogError(ex.InnerException);
                throw ex.InnerException;
            }
        }
        #endregion

        //****************Logger

        public static void WriteLog(string message)
        {
            // Does nothing while tracing is off; otherwise each call appends one entry to a file
            // named by the current local date in month-day-year order, so a new file starts each
            // day.
            if (IsLogEnabled == true)
            {
                // The existence check runs on each call, so a folder removed while the process
                // runs is created again on the next message; CreateDirectory also creates any
                // missing parent folders.
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }
                //Creating File
                StreamWriter sw = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                // The entry is a bracketed timestamp, a newline and a space, then the message, so
                // each message sits on the line below its timestamp.
                sw.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                // The writer is flushed and closed after every message, so the file is reopened on
                // each call.
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Parse the date
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns>date in dd-mm-yyyy format</returns>
        public static string ParseDate(string strDate)
        {
            // Takes the text before the first space, turns '/' into '-', and splits on '-'; the
            // first two parts are left-padded to two digits and the three parts are joined with
            // '-' in the order they arrived. Example: "5/9/yyyy 10:15:00" gives "05-09-yyyy".
            // Input with fewer than three date parts throws IndexOutOfRangeException.
            string[] dateList = strDate.Split(' ')[0].Replace("/", "-").Split('-');
            string day = dateList[0].Length < 2 ? "0" + dateList[0] : dateList[0];
            string month = dateList[1].Length < 2 ? "0" + dateList[1] : dateList[1];
            string year = dateList[2];
            return day + "-" + month + "-" + year;
        }

        /// <summary>
        /// Parse the date
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns>date in YYYY-DD-MM hh:mm:ss format</returns>
        public static string ParseDateTimeFormat(string strDate)
        {
            // Treats the first date part as the month and the second as the day, pads each to two
            // digits, and joins year, day and month with '-'. Example: "5/9/yyyy 10:15:00" gives
            // "yyyy-09-05 10:15:00".
            string[] dateTimeList = strDate.Split(' ');
            string[] dateList = dateTimeList[0].ToString().Replace("/", "-").Split('-');
            string day = dateList[1].Length < 2 ? "0" + dateList[1] : dateList[1];
            string month = dateList[0].Length < 2 ? "0" + dateList[0] : dateList[0];
            string year = dateList[2];
            string strFormattedDate = string.Empty;
            // The time is appended only when the whole input is longer than ten characters; a
            // padded date alone such as "05/09/yyyy" is exactly ten and yields only the date,
            // while a longer input must contain a space or reading dateTimeList[1] throws.
            if (strDate.Length > 10)
            {
                strFormattedDate = year + "-" + day + "-" + month + " " + dateTimeList[1].ToString();
            }
            else
            {
                strFormattedDate = year + "-" + day + "-" + month;
            }
            return strFormattedDate;
        }

        /// <summary>
        /// Parse the date
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns>date in dd/mm/yyyy hh:mm:ss format</returns>
        public static string ParseDateTimeForResponse(string strDate)
        {
            // Expects month first and a time after the first space; the output is day/month/year
            // followed by only the second space-separated token. Example: "5/9/yyyy 10:15:00 AM"
            // gives "09/05/yyyy 10:15:00", so an AM or PM suffix is dropped. Its caller in this
            // class passes Convert.ToString(DateTime.Now), whose layout depends on the current
            // culture.
            string[] dateTimeList = strDate.Split(' ');
            string[] dateList = dateTimeList[0].ToString().Replace("/", "-").Split('-');
            string month = dateList[0].Length < 2 ? "0" + dateList[0] : dateList[0];
            string day = dateList[1].Length < 2 ? "0" + dateList[1] : dateList[1];
            string year = dateList[2];
            return day + "/" + month + "/" + year + " " + dateTimeList[1].ToString();
        }
    }
}

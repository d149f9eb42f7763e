/*
 * Sends a payment transaction for a user through DatawireHandler and turns the gateway reply into
 * the string returned to the caller. SendRequest loads the user's active MCCInfo row and the
 * merchant tax ID and zip, copies those into the transaction entity, and builds the request XML
 * from the merchant type. It then sends that XML, reads ReturnCode from the reply and passes the
 * reply to ResponseHandler. Auth-capture requests use a separate handler method that also gets the
 * auth transaction id and the void, capture and refund flags. Any exception is logged and replaced
 * by an error-format response.
 */
using ECommerce.Entities;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;

namespace PelbeTo.Business
{
    public partial class SendTransaction
    {
        /// <summary>
        /// The two StringBuilders are passed by ref straight to DatawireHandler.SendTransaction.
        /// AuthTxnId, isAuthVoid, isCapture and isRefund are read only when IsAuthCaptureRequest is
        /// true.
        /// </summary>
        public string SendRequest(int userId, MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad, long AuthTxnId = 0, bool isAuthVoid = false,bool isCapture= false,bool isRefund =false)
        {
            string currentMethod = MethodBase.GetCurrentMethod().Name;
            StringBuilder logData = new StringBuilder();

            logData.Append("userId : ");
            logData.Append(userId);
            logData.Append(Environment.NewLine);
            logData.Append("objMessageType : ");
            logData.Append(objMessageType);
            logData.Append(Environment.NewLine);
            logData.Append("objTransactionEntities : ");
            logData.Append(objTransactionEntities);
            logData.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethod, logData.ToString());
            string strResponseMessage = string.Empty;
            string responseCode = string.Empty;
            dynamic objUserInfo = null;
            try
            {
                objUserInfo = null;
                using (ECommerceEntities db = new ECommerceEntities())
                {
                    // SingleOrDefault yields null when the user has no active row. Reading
                    // MerchantTypeId for BuildMessage then throws, and the catch returns the error
                    // response. More than one active row also throws.
                    objUserInfo = (from E in db.MCCInfo
                                   where E.UserId == userId && E.IsActive == true
                                   select E).SingleOrDefault();
                    // If the user has no TelnoTorInfo row, the next line dereferences null and the
                    // catch returns the error response. More than one row also throws.
                    var response_returnData = db.TelnoTorInfo.Where(x => x.UserID == userId).Select(x => new { x.MerchantTaxID, x.MerchantZip }).SingleOrDefault();
                    objTransactionEntities.MerchantTaxId = response_returnData.MerchantTaxID;
                    objTransactionEntities.MerchantZip = response_returnData.MerchantZip;
                    // MerchantSurcharge is set only when a prefix exists, as the prefix followed
                    // by the amount from FormatAmountEightBytes. Otherwise the entity's existing
                    // value is kept.
                    if (!string.IsNullOrEmpty(objTransactionEntities.SurchargePrefix))
                        objTransactionEntities.MerchantSurcharge = objTransactionEntities.SurchargePrefix + FormatAmountEightBytes(objTransactionEntities.SurchargeAmount);

                }

                //Decide which message type based on merchant type : CC or Debit
                string ausXml = BuildMessage(objMessageType, objTransactionEntities, objUserInfo.MerchantTypeId, userId);

                //Access First Data Gateway and Send Transaction Request

                DatawireHandler objFirstData = new DatawireHandler();
                // Merchant id and terminal id are joined with no separator. For example, "M1" and
                // "T9" give "M1T9".
                string parameterNames = objTransactionEntities.MerchantId + objTransactionEntities.TerminalId;

                string strAuthResponse = objFirstData.SendTransaction(userId, ausXml, parameterNames, ref FirstaDateResponse, ref FirstaDatePayLoad);

                //Determine whether transaction has failed or succeeded 
                var values = XElement.Parse(strAuthResponse);
                // A reply with no ReturnCode element makes FirstOrDefault return null, so .Value
                // throws and the error response is returned. Unparsable XML fails the same way at
                // XElement.Parse.
                responseCode = Convert.ToString(values.Descendants("ReturnCode").FirstOrDefault().Value);

                if (!objTransactionEntities.IsAuthCaptureRequest)
                {

                    // On success the caller gets whatever HandleResponse returns.
                    if (!ParadigmStaticValue.IsFailed(responseCode))
                    {
                        ResponseHandler objReponseHandler = new ResponseHandler();
                        strResponseMessage = objReponseHandler.HandleResponse(userId, objTransactionEntities, strAuthResponse);
                    }
                    // On failure the handler is still called when the reply is non-empty, but its
                    // result is discarded. The caller receives the raw return code instead.
                    if (ParadigmStaticValue.IsFailed(responseCode))
                    {
                        if (!string.IsNullOrEmpty(strAuthResponse))
                        {
                            ResponseHandler objReponseHandler = new ResponseHandler();
                            strResponseMessage = objReponseHandler.HandleResponse(userId, objTransactionEntities, strAuthResponse);
                        }
                        strResponseMessage = responseCode;
                    }
                }
                else
                {
                    // Same success and failure split as above, but using HandleResponseAuthCapture
                    // with the auth transaction id and the void, capture and refund flags.
                    if (!ParadigmStaticValue.IsFailed(responseCode))
                    {
                        ResponseHandler objReponseHandler = new ResponseHandler();
                        
                        strResponseMessage = objReponseHandler.HandleResponseAuthCapture(userId, objTransactionEntities, strAuthResponse, AuthTxnId, isAuthVoid, isCapture, isRefund);
                    }
                    if (ParadigmStaticValue.IsFailed(responseCode))
                    {
                        if (!string.IsNullOrEmpty(strAuthResponse))
                        {
                            ResponseHandler objReponseHandler = new ResponseHandler();
                           
                            strResponseMessage = objReponseHandler.HandleResponseAuthCapture(userId, objTransactionEntities, strAuthResponse, AuthTxnId, isAuthVoid, isCapture, isRefund);
                        }
                        // A failed auth-capture also returns only the return code, overwriting the
                        // handler's result.
                        strResponseMessage = responseCode;
                    }
                }

                // The end trace is written only when no exception occurred. The catch path skips
                // it.
                GenericHandler.CreateFunctionEndTrace(currentMethod);

            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
                // Any failure, including a missing database row or a malformed reply, ends here.
                // The caller gets the formatted error response rather than an exception.
                strResponseMessage = ErrorFormatResponse();
            }
            finally
            {
            }

            return strResponseMessage;
        }
    }
}

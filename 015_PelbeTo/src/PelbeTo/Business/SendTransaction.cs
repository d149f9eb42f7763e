/*
 * Sends one card transaction request for a user and turns the reply into a result string. It looks
 * up the user's merchant tax ID and zip in the database and copies them, plus an optional
 * surcharge, onto the transaction entity. It then builds the message, sends it through
 * DatawireHandler and reads the ReturnCode from the XML reply. A failed code is returned as is,
 * and any other code is passed to ResponseHandler.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using EMVRestaurant.Entities;
using PelbeTo.Entities;
using PelbeTo.Utility;

namespace PelbeTo.Business
{
    public partial class SendTransaction
    {
        /// <summary>
        /// Returns the raw ReturnCode on failure, the ResponseHandler result otherwise, and an
        /// empty string if anything throws; both StringBuilders are passed by ref into
        /// DatawireHandler.SendTransaction.
        /// </summary>
        public string SendRequest(int userId, MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad, long AuthTxnId = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Only these three parameters are traced, and the entity is appended through its
            // ToString.
            StringBuilder sbparams = new StringBuilder();
            sbparams.Append("userId : ");
            sbparams.Append(userId);
            sbparams.Append(System.Environment.NewLine);
            sbparams.Append("objMessageType : ");
            sbparams.Append(objMessageType);
            sbparams.Append(System.Environment.NewLine);
            sbparams.Append("objTransactionEntities : ");
            sbparams.Append(objTransactionEntities);
            sbparams.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbparams.ToString());

            string sendRequestReturnValue = string.Empty;
            string resultMsgFromXml = string.Empty;
            try
            {

                using (var context = new EMVRestParadigmDataContext())
                {
                    // SingleOrDefault throws if a user has more than one TelnoTorInfo row. With no
                    // row it yields null, and the next line then throws and ends in the catch.
                    var TaxIdObj = context.TelnoTorInfo.Where(x => x.UserID == userId).Select(x => new
                    {
                        x.MerchantTaxID,
                        x.MerchantZip
                    }
                    ).SingleOrDefault();

                    objTransactionEntities.MerchantTaxId = TaxIdObj.MerchantTaxID;
                    objTransactionEntities.MerchantZip = TaxIdObj.MerchantZip;
                    // The surcharge is set only when a prefix exists, as that prefix followed by
                    // the amount formatted by FormatAmountEightBytes.
                    if (!string.IsNullOrEmpty(objTransactionEntities.SurchargePrefix))
                    objTransactionEntities.MerchantSurcharge = objTransactionEntities.SurchargePrefix + FormatAmountEightBytes(objTransactionEntities.SurchargeAmount);
                }

                // Runs after the tax ID, zip and surcharge are copied onto the entity it receives.
                string message = BuildMessage(objMessageType, objTransactionEntities, objTransactionEntities.MerchantTypeId, userId);


                DatawireHandler dataWireObj = new DatawireHandler();


                // Plain concatenation, so merchant "M1" and terminal "T9" give "M1T9".
                string rsaName = objTransactionEntities.MerchantId + objTransactionEntities.TerminalId;
                ErrorLogging.LogInfo(String.Format("Before sending to first data : {0}", DateTime.Now));

                string responseAuth = dataWireObj.SendTransaction(userId, message, rsaName, ref FirstaDateResponse, ref FirstaDatePayLoad);
                ErrorLogging.LogInfo(String.Format("After getting response from first data : {0}", DateTime.Now));
                var tempNode = XElement.Parse(responseAuth);
                // If the reply has no ReturnCode element, FirstOrDefault yields null, .Value
                // throws, and the catch leaves the return value empty.
                resultMsgFromXml =Convert.ToString(tempNode.Descendants("ReturnCode").FirstOrDefault().Value);

                if (!ParadigmStaticValue.IsFailed(resultMsgFromXml))
                {
                    ResponseHandler objResponseHandler = new ResponseHandler();
                    sendRequestReturnValue = objResponseHandler.HandleResponse(userId, objTransactionEntities, responseAuth, AuthTxnId, isAuthVoid, isCapture, isRefund);
                }
                // This is the exact inverse of the check above, so only one of the two branches
                // assigns a result.
                if (ParadigmStaticValue.IsFailed(resultMsgFromXml))
                {
                    sendRequestReturnValue = resultMsgFromXml;
                }
                // Reached only when no exception was thrown, so failed calls leave no end trace.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown; the caller gets whatever value had
                // been assigned before it.
                ErrorLogging.LogError(ex);
            }
            finally
            {

            }

            return sendRequestReturnValue;
        }
    }
}

/*
 * Fills in the user's merchant tax ID, zip and optional surcharge from the database, builds the
 * payload with BuildMessage and sends it through DatawireHandler. The ReturnCode in the XML reply
 * decides the result. On success the caller gets the ResponseHandler output, and on failure it
 * gets the code itself. Any exception along the way is logged and turned into the
 * ErrorFormatResponse value.
 */
using System;
using System.Linq;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {

        #region Public Methods

        /// <summary>
        /// The two StringBuilder refs are passed straight through to
        /// DatawireHandler.SendTransaction, and authCode is only forwarded to ResponseHandler.
        /// </summary>
        public string SendRequest(int userId, MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad, string authCode)
        {
            var functionStartTrace = new StringBuilder();
            functionStartTrace.Append("userId : ");
            functionStartTrace.Append(userId);
            functionStartTrace.Append(Environment.NewLine);
            functionStartTrace.Append("objMessageType : ");
            functionStartTrace.Append(objMessageType);
            functionStartTrace.Append(Environment.NewLine);
            functionStartTrace.Append("objTransactionEntities : ");
            functionStartTrace.Append(objTransactionEntities);
            functionStartTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendRequest", functionStartTrace.ToString());
            var result = string.Empty;
            string code = string.Empty;
            try
            {
                using (var dbContext = new EMVRetail.Entities.EMVRetailParadigmDataContext())
                {
                    // SingleOrDefault gives null when the user has no row, so the next line throws
                    // and the catch returns the error response; a user with more than one row also
                    // throws.
                    var merchantTaxID = (from x in dbContext.TelnoTorInfo
                                         where x.UserID == userId
                                         select new
                                         {
                                             MerchantTaxID = x.MerchantTaxID,
                                             MerchantZip = x.MerchantZip
                                         }).SingleOrDefault();
                    objTransactionEntities.MerchantTaxId = merchantTaxID.MerchantTaxID;
                    objTransactionEntities.MerchantZip = merchantTaxID.MerchantZip;
                    // The surcharge is set only when a prefix exists, as that prefix followed by
                    // SurchargeAmount formatted by FormatAmountEightBytes.
                    if(!string.IsNullOrEmpty(objTransactionEntities.SurchargePrefix))
                        objTransactionEntities.MerchantSurcharge = objTransactionEntities.SurchargePrefix + FormatAmountEightBytes(objTransactionEntities.SurchargeAmount);
                }
                var PayLoad = BuildMessage(objMessageType, objTransactionEntities, objTransactionEntities.MerchantTypeId, userId);
                var datawireHandler = new DatawireHandler();
                // Merchant ID and terminal ID are joined with no separator.
                var Merchantterminalid = objTransactionEntities.MerchantId + objTransactionEntities.TerminalId;
                ErrorLogging.LogInfo(string.Format("Before sending to first data : {0}", DateTime.Now));
                string datawireResult = datawireHandler.SendTransaction(userId, PayLoad, Merchantterminalid, ref FirstaDateResponse, ref FirstaDatePayLoad);
                ErrorLogging.LogInfo(string.Format("After getting response from first data : {0}", DateTime.Now));
                var xmlFD10 = System.Xml.Linq.XElement.Parse(datawireResult);
                // If the reply has no ReturnCode element, FirstOrDefault returns null and .Value
                // throws, which ends in the catch block.
                code = Convert.ToString(xmlFD10.Descendants("ReturnCode").FirstOrDefault().Value);
                if (!ParadigmStaticValue.IsFailed(code))
                {
                    var responseHandler = new ResponseHandler();
                    result = responseHandler.HandleResponse(userId, objTransactionEntities, datawireResult, authCode);
                }

                // On failure, ResponseHandler still runs on a non-empty reply, but its return
                // value is overwritten so the caller receives the raw return code.
                if (ParadigmStaticValue.IsFailed(code))
                {
                    if (!string.IsNullOrEmpty(datawireResult))
                    {
                        var responseHandler = new ResponseHandler();
                        result = responseHandler.HandleResponse(userId, objTransactionEntities, datawireResult, authCode);
                    }
                    result = code;
                }
                // The end trace is written only when no exception was thrown.
                GenericHandler.CreateFunctionEndTrace("SendRequest");
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
                result = ErrorFormatResponse();
            }
            finally
            {
            }
            return result;
        }
        #endregion
    }
}

/*
 * Sends a card transaction request and turns the gateway reply into a result string. SendRequest
 * builds an ISO message from the message type and transaction entities, posts it through
 * DatawireHandler, and parses the returned XML for its ReturnCode. A code that is not failed hands
 * the full XML to ResponseHandler, whose result is returned; a failed code is itself returned. Any
 * exception is logged and yields an empty string.
 */
using log4net;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelbeTo.Business
{
    public partial class SendTransaction
    {
        #region Send Request/Transaction
        public String SendRequest(int userId, MessageType objMessageType,
            ParadigmGateway.Entities.Iso8583TransactionEntities objTransactionEntities, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad)
        {
            // Collects the arguments as name/value lines, used only for the start trace.
            StringBuilder parameters = new StringBuilder();
            parameters.Append("userId : ");
            parameters.Append(userId);
            parameters.Append(Environment.NewLine);
            parameters.Append("objMessageType : ");
            parameters.Append(objMessageType);
            parameters.Append(Environment.NewLine);
            parameters.Append("objTransactionEntities : ");
            parameters.Append(objTransactionEntities);
            parameters.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace("SendRequest", parameters.ToString());
            String Result = string.Empty;
            String RspCode = string.Empty;
            try
            {
                // Build the Message
                String isoMessage = BuildMessage(objMessageType, objTransactionEntities, objTransactionEntities.MerchantTypeId, userId);
                DatawireHandler dataWireHandler = new DatawireHandler();

                //Below sends the transaction to firstdata
                String credIdentifier = objTransactionEntities.MerchantId + objTransactionEntities.TerminalId;
                ErrorLogging.LogInfo(String.Format("Before sending to first data : {0}", DateTime.Now));
                // The ref builders are passed straight through, so whatever the handler writes
                // into them reaches the caller; the identifier is MerchantId followed directly by
                // TerminalId.
                var xmlString = dataWireHandler.SendTransaction(userId, isoMessage, credIdentifier, ref FirstaDateResponse, ref FirstaDatePayLoad);
                ErrorLogging.LogInfo(String.Format("After getting response from first data : {0}", DateTime.Now));
                XElement response = XElement.Parse(xmlString);
                // If the reply has no ReturnCode element, FirstOrDefault yields null and .Value
                // throws, which lands in the catch and leaves Result empty.
                RspCode = Convert.ToString((response.Descendants("ReturnCode").FirstOrDefault()).Value);
                if (!ParadigmStaticValue.IsFailed(RspCode))
                {
                    ResponseHandler obj = new ResponseHandler();
                    Result = obj.HandleResponse(userId, objTransactionEntities, xmlString);
                }

                if (ParadigmStaticValue.IsFailed(RspCode))
                {
                    Result = RspCode;
                }

                // Reached only when no exception occurs, so a call that throws gets no end trace.
                GenericHandler.CreateFunctionEndTrace("SendRequest");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return Result;
        }


        #endregion

    }
}

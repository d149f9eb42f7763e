/*
 * Routes a restaurant request by function code. Code 102 is parsed into a gateway
 * TransactionRequest and handled here, and any other code goes unchanged to the three-argument
 * ParseNSendRequest overload. Cash message types are saved with the auth id through
 * saveCashTransaction. Card types become an ISO 8583 entity, built by PelbeTo's contactless
 * builder or SetEntitiesForResturant, and are sent with void, refund and capture flags derived
 * from AuthTxnId and the message type. Any exception is logged and turned into a decline response.
 * GetUserDetails passes the restaurant data context to PelbeTo's user lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EMVRestaurant.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using UserModel = EMVRetail.Business.UserModel;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Restaurant (EMVRestaurant) members of the request parser.
    /// </summary>
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Restaurant entry: like ParseNSendRequest(string, ref, ref), but a transaction request
        /// (function code 102) carries the ticket's auth transaction id and the capture flag down to
        /// the send/response chain, so the auth row is marked voided, refunded or captured.
        /// Other function codes go to the common entry unchanged.
        /// </summary>
        public object ParseNSendRequest(string Requestdata, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad, long AuthTxnId, bool isCapture = false)
        {
            // The trace records only the request length, never its content, plus AuthTxnId and
            // isCapture. A null request is traced as length 0.
            StringBuilder objNewStringBuilder = new StringBuilder();
            objNewStringBuilder.Append("Requestdata length : "); objNewStringBuilder.Append(Requestdata == null ? 0 : Requestdata.Length); objNewStringBuilder.Append(Environment.NewLine);
            objNewStringBuilder.Append("AuthTxnId : "); objNewStringBuilder.Append(AuthTxnId); objNewStringBuilder.Append(Environment.NewLine);
            objNewStringBuilder.Append("isCapture : "); objNewStringBuilder.Append(isCapture); objNewStringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ParseNSendRequest", objNewStringBuilder.ToString());
            object ReturnData = null;
            try
            {
                int Functioncode = GetFunctionCode(Requestdata);
                // This return leaves before the end trace below, so the overload handles its own
                // tracing.
                if (Functioncode != 102)
                    return ParseNSendRequest(Requestdata, ref FirstaDateResponse, ref FirstaDatePayLoad);

                // The direct cast means a FillData result of another type throws
                // InvalidCastException, which the catch below turns into a decline.
                TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, Functioncode);
                // A null parse leaves ReturnData null, so the caller gets null and not a decline.
                if (objTransactionRequest != null)
                {
                    // The comparisons use the int value of each message type, so the local enum
                    // and PelbeTo.Utility.MessageType can be mixed. CashVoidRequest is taken from
                    // the PelbeTo enum.
                    if (objTransactionRequest.MessageType == (int)MessageType.Cash || objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest
                        || objTransactionRequest.MessageType == (int)MessageType.CashReversalRequest || objTransactionRequest.MessageType == (int)PelbeTo.Utility.MessageType.CashVoidRequest)
                    {
                        ReturnData = saveCashTransaction(objTransactionRequest, AuthTxnId);
                    }
                    else
                    {
                        MessageType IsoMessageType = (MessageType)objTransactionRequest.MessageType;
                        // This maps between the two enums by member name. A local member with no
                        // PelbeTo member of the same name makes Enum.Parse throw
                        // ArgumentException, which ends in the decline response.
                        PelbeTo.Utility.MessageType objMessageType = (PelbeTo.Utility.MessageType)Enum.Parse(typeof(PelbeTo.Utility.MessageType), IsoMessageType.ToString());
                        Iso8583TransactionEntities objTransactionEntity;
                        // The ToLower comparison makes any casing of "contactless" choose the
                        // PelbeTo contactless builder. A null or empty card type goes to the
                        // restaurant builder.
                        if (!string.IsNullOrEmpty(objTransactionRequest.TransactionCardType) && objTransactionRequest.TransactionCardType.ToLower() == "contactless")
                            objTransactionEntity = PelbeTo.Business.ParseXmlNAction.SetEntitiesForContactless(objTransactionRequest, objTransactionRequest.UserID, objMessageType);
                        else
                            objTransactionEntity = SetEntitiesForResturant(objTransactionRequest, objTransactionRequest.UserID, IsoMessageType);
                        // With an auth id, a reversal voids that auth and a refund refunds it.
                        bool isAuthVoid = AuthTxnId > 0 && (IsoMessageType == MessageType.CreditReversalRequest || IsoMessageType == MessageType.DebitReversalRequest);
                        bool isRefund = AuthTxnId > 0 && (IsoMessageType == MessageType.CreditRefundRequest || IsoMessageType == MessageType.DebitrefundRequest);
                        PelbeTo.Business.SendTransaction objSendTransaction = new PelbeTo.Business.SendTransaction();
                        // Example: with AuthTxnId 0, a CreditReversalRequest gives isAuthVoid
                        // false, so it is sent as a plain reversal. isCapture is passed through as
                        // the caller gave it, whatever the message type.
                        ReturnData = objSendTransaction.SendRequest(objTransactionRequest.UserID, objMessageType, objTransactionEntity, ref FirstaDateResponse, ref FirstaDatePayLoad, AuthTxnId, isAuthVoid, isCapture, isRefund);
                    }
                }
                // This is reached only when no exception was thrown, so a failed request has no
                // end trace.
                GenericHandler.CreateFunctionEndTrace("ParseNSendRequest");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Any failure in parsing, building or sending returns this decline response
                // instead of throwing to the caller.
                ReturnData = ErrorFormatResponse(PelbeTo.Utility.ParadigmStaticValue.ResponseCodeDecline, GenericHandler.GetResourceValue("ErrorResponseMsg"));
            }
            return ReturnData;
        }

        /// <summary>
        /// User details of a restaurant user, read through the restaurant data context.
        /// </summary>
        private static List<UserModel> GetUserDetails(int userId, EMVRestParadigmDataContext db)
        {
            // Delegates to PelbeTo's lookup, passing the restaurant context so the query runs
            // against the restaurant database.
            return PelbeTo.Business.ParseXmlNAction.GetUserDetails(userId, db);
        }
    }
}

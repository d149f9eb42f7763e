/*
 * Serves the retail batch inquiry. GetBatchDetails checks the Token header against the request's
 * UserID, copies the user and dates into a TransactionHistoryRequest for BLTransaction, and passes
 * the returned list to FillBatchTotals, which sets the count, the approved count and the approved
 * amount. Failures are not thrown to the caller; they come back in ErrorMessage, and TokenStatus
 * is set on every path. The two IsElvibex helpers each open their own entity context and test
 * whether the user has any transaction flagged IsElvibex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WCFRetailApi.TransactionEntities.Request_Response;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Batch inquiry for a retail API user: the transactions between FromDate and ToDate with their count and the approved total.
        /// Same token check as GetTransactionHistory (header "Token").
        /// </summary>
        public BatchRes GetBatchDetails(BatchInquiryRequest objBatchRequest)
        {
            // Transactions is created up front so that a rejected token or an exception still
            // returns an empty list rather than null.
            BatchRes serviceResponse = new BatchRes();
            serviceResponse.Transactions = new List<TransactionHistoryResponse>();
            try
            {
                // Outside a WCF call OperationContext.Current is null, and the resulting exception
                // ends in the catch below as a declined message.
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                // This holds the value of the Token header, which may be absent, and
                // validator.IsValid then judges that value.
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WCFRetailApi.Business.TokenValidator validator = new WCFRetailApi.Business.TokenValidator();
                if (validator.IsValid(contentTypeHeader, objBatchRequest.UserID))
                {
                    string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + functionName);
                    WriteLog("Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(objBatchRequest));
                    WCFRetailApi.Business.BLTransaction bLTransaction = new WCFRetailApi.Business.BLTransaction();
                    TransactionHistoryRequest historyRequest = new TransactionHistoryRequest
                    {
                        UserID = objBatchRequest.UserID,
                        FromDate = objBatchRequest.FromDate,
                        ToDate = objBatchRequest.ToDate
                    };
                    FillBatchTotals(serviceResponse, bLTransaction.BALGetTransactionHistory(historyRequest));
                }
                else
                {
                    // When IsTokenExist is false the caller is told to create a token first;
                    // otherwise the message is a plain authentication failure.
                    serviceResponse.ErrorMessage = !validator.IsTokenExist ? WCFStaticValue.TokenUsedCreateTokenFirst : WCFStaticValue.AuthenticationFailedProvideValidToken;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetBatchDetails Exception : " + ex?.ToString());
                // Every failure, including one in the history lookup, gets the same generic
                // declined message, and the details go only to the log.
                serviceResponse.ErrorMessage = WCFStaticValue.TransactionDeclinedByGatewayMessage;
            }
            // Placed after the try/catch so it is set on success, on rejection and on exception
            // alike.
            serviceResponse.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            WriteLog("End function GetBatchDetails");
            return serviceResponse;
        }

        /// <summary>Puts the transactions in the response with their count, approved count ("00" response code) and approved amount.</summary>
        internal static void FillBatchTotals(BatchRes response, List<TransactionHistoryResponse> transactions)
        {
            // A null result becomes an empty list, so the counts below are 0 instead of throwing.
            response.Transactions = transactions ?? new List<TransactionHistoryResponse>();
            response.TransactionCount = response.Transactions.Count;
            // Only response code "00" counts as approved; for example, codes 00, 05 and 00 give
            // TransactionCount 3 and ApprovedCount 2.
            List<TransactionHistoryResponse> approved = response.Transactions.Where(x => x.ResponseCode == "00").ToList();
            response.ApprovedCount = approved.Count;
            // The sum is rounded once, after adding: approved amounts 12.345 and 1.001 give
            // 13.346, stored as 13.35, and no approved rows give 0.
            response.ApprovedAmount = Math.Round(approved.Sum(x => x.TransactionAmount), 2);
        }

        /// <summary>True when the retail merchant user has Elvibex transactions (ElvibexCertification TransactionInfo.IsElvibex).</summary>
        private bool IsElvibexRetailMerchant(int userId)
        {
            // A new context is opened per call and disposed on return; Any gives false when no row
            // matches, including for an unknown userId.
            using (ElvibexCertification.DAL.ElvibexCertificationEntities context = new ElvibexCertification.DAL.ElvibexCertificationEntities())
            {
                return context.TransactionInfo.Any(x => x.UserId == userId && x.IsElvibex == true);
            }
        }

        /// <summary>True when the restaurant merchant user has Elvibex transactions (ElvibexRestaurant TransactionInfo.IsElvibex).</summary>
        private bool IsElvibexRestaurantMerchant(int userId)
        {
            // The same test against the restaurant database; each helper asks only its own
            // context, so a user can match in one and not the other.
            using (ElvibexRestaurant.DAL.ElvibexRestaurantEntities context = new ElvibexRestaurant.DAL.ElvibexRestaurantEntities())
            {
                return context.TransactionInfo.Any(x => x.UserId == userId && x.IsElvibex == true);
            }
        }
    }
}

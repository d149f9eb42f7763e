/*
 * Turns one merchant terminal's open transactions into a single saved batch. CreateBatchOnRisk
 * checks the request, finds the user, reads the open transactions, narrows them with
 * SelectBatchTransactions and passes the rest to CreateBatchDetail, which totals them and builds
 * the child rows. The batch, its transaction rows and a history row share one context and are
 * written by one SaveChanges call. Each path, including a caught exception, ends with a
 * BatchResponseNew whose Status, StatusCode and Message are set, so callers read the outcome from
 * it. The two static helpers use no database and can be called on their own with prepared data.
 */
using BatchCloseOut.Entities;
using BatchCloseOut.Model;
using BatchCloseOut.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BatchCloseOut.Business
{
    /// <summary>
    /// Closes a merchant terminal's open transactions into a new batch on the risk database, where
    /// the risk parameters review it before payout.
    /// </summary>
    public class BatchManagment
    {
        /// <summary>
        /// Values written to every response: code "00" for a created batch; "03" for a missing
        /// request or ids, an unknown user, or nothing left to batch; "04" for a caught exception.
        /// </summary>
        public const string StatusSuccess = "Success";
        public const string StatusFailed = "Failed";
        public const string StatusCodeSuccess = "00";
        public const string StatusCodeNoData = "03";
        public const string StatusCodeError = "04";

        /// <summary>
        /// Reads the user's open transactions (sp_OpenBatchDetail), keeps those of the requested
        /// merchant and terminal, takes a new batch id (Risk_sp_GenerateUniqueBatchID) and saves the
        /// batch with its transactions, noting the outcome in Risk_MerchantBatchHistory.
        /// </summary>
        public BatchResponseNew CreateBatchOnRisk(BatchRequest Request)
        {
            // The parameter text is built with null checks so that a null request can still be
            // traced before validation rejects it.
            const string _functionName = "CreateBatchOnRisk";
            var _sbParams = new StringBuilder();
            _sbParams.Append("UserId :");
            _sbParams.Append(Request == null ? string.Empty : Convert.ToString(Request.UserId));
            _sbParams.Append(Environment.NewLine);
            _sbParams.Append("MerchantID :");
            _sbParams.Append(Request == null ? string.Empty : Request.MerchantID);
            _sbParams.Append(Environment.NewLine);
            _sbParams.Append("TerminalID :");
            _sbParams.Append(Request == null ? string.Empty : Request.TerminalID);
            _sbParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(_functionName, _sbParams.ToString());

            // The response is created outside the try, so the catch block and the final return
            // fill and return the same object.
            BatchResponseNew Response = new BatchResponseNew();
            try
            {
                // Invalid input is rejected before any context is opened, and the finally block
                // still writes the end trace because the return passes through it.
                if (Request == null || string.IsNullOrWhiteSpace(Request.MerchantID) || string.IsNullOrWhiteSpace(Request.TerminalID))
                {
                    Response.Status = StatusFailed;
                    Response.StatusCode = StatusCodeNoData;
                    Response.Message = "MerchantID and TerminalID are required";
                    return Response;
                }

                // The context is disposed when this block ends, on early returns and on exceptions
                // alike.
                using (BatchManagmentEntity context = new BatchManagmentEntity())
                {
                    // When no User has the request's UserId, nothing is written and code 03 is
                    // returned.
                    User user = context.Users.FirstOrDefault(x => x.UserId == Request.UserId);
                    if (user == null)
                    {
                        Response.Status = StatusFailed;
                        Response.StatusCode = StatusCodeNoData;
                        Response.Message = "No data available for this merchant Id";
                        return Response;
                    }

                    // The procedure's rows are materialized with ToList, so the merchant and
                    // terminal matching below runs in memory on the full list for this user.
                    List<sp_OpenBatchDetail_Result> openTransactions = context.sp_OpenBatchDetail(Request.UserId, false, 0, int.MaxValue, null, null, null, null, null, null, null, null, null, null).ToList();
                    List<sp_OpenBatchDetail_Result> batchTransactions = SelectBatchTransactions(Request, openTransactions);
                    // An attempt with nothing to batch still saves a history row with
                    // IsBatchCreated false. No batch id is taken in this case.
                    if (batchTransactions.Count == 0)
                    {
                        context.Risk_MerchantBatchHistory.Add(new Risk_MerchantBatchHistory { Userid = Request.UserId, IsBatchCreated = false, CreatedOn = DateTime.Now, Reason = "No open transactions for terminal " + Request.TerminalID });
                        context.SaveChanges();
                        Response.Status = StatusFailed;
                        Response.StatusCode = StatusCodeNoData;
                        Response.Message = "No open transactions to batch";
                        return Response;
                    }

                    // The batch id is requested only after filtering has found transactions.
                    long batchID = Convert.ToInt64(context.Risk_sp_GenerateUniqueBatchID().FirstOrDefault());
                    // DateTime.Now is read once and passed in, so BatchDateTime, CreatedDate and
                    // every row's CreatedOn hold the same instant. The history row reuses
                    // batch.CreatedDate.
                    BatchDetail batch = CreateBatchDetail(Request, user, batchID, batchTransactions, DateTime.Now);
                    context.Set<BatchDetail>().Add(batch);
                    context.Risk_MerchantBatchHistory.Add(new Risk_MerchantBatchHistory { Userid = Request.UserId, IsBatchCreated = true, CreatedOn = batch.CreatedDate, Reason = "Batch " + batchID + " created with " + batch.BatchTransactionDetails.Count + " transactions" });
                    // One SaveChanges writes the batch, its transaction rows and the history row
                    // together. In Entity Framework this runs in one transaction, so a failure
                    // leaves none of them saved.
                    context.SaveChanges();

                    Response.Status = StatusSuccess;
                    Response.StatusCode = StatusCodeSuccess;
                    Response.Message = "Batch created successfully";
                    Response.BatchID = Convert.ToString(batchID);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed save, is logged and returned as code 04 with
                // its message. BatchID stays unset.
                ErrorLogging.LogError(ex);
                Response.Status = StatusFailed;
                Response.StatusCode = StatusCodeError;
                Response.Message = ex.Message;
            }
            finally
            {
                GenericHandler.CreateFunctionEndTrace(_functionName);
            }
            return Response;
        }

        /// <summary>
        /// Keeps the open transactions of the requested merchant (leading zeros ignored, so a
        /// 15-digit padded id matches) and terminal, leaving out voided and declined ones.
        /// </summary>
        public static List<sp_OpenBatchDetail_Result> SelectBatchTransactions(BatchRequest request, IEnumerable<sp_OpenBatchDetail_Result> openTransactions)
        {
            // Only leading zeros are stripped from the merchant id. Example: request "000012345 "
            // and row "12345" both become "12345". Terminal ids are only trimmed, so "0007" does
            // not match "7", and the comparison is case-sensitive.
            string merchantID = (request.MerchantID ?? string.Empty).Trim().TrimStart('0');
            string terminalID = (request.TerminalID ?? string.Empty).Trim();
            // The status test looks for "Declin" anywhere in the text, in any case, so "Declined"
            // and "DECLINE" are both left out. A null status counts as empty and the row is kept.
            return openTransactions
                .Where(x => (x.MerchantID ?? string.Empty).Trim().TrimStart('0') == merchantID
                         && (x.TerminalID ?? string.Empty).Trim() == terminalID
                         && !x.IsVoid
                         && (x.TransactionStatus ?? string.Empty).IndexOf("Declin", StringComparison.OrdinalIgnoreCase) < 0)
                .ToList();
        }

        /// <summary>
        /// Builds the batch row and its transaction rows. Sales add to SaleAmount; a refund adds its
        /// RefundAmount (or, when that is empty, its transaction amount) to RefundAmount; TotalAmount
        /// is SaleAmount less RefundAmount. The payout mode asked for becomes the batch's payment mode.
        /// </summary>
        public static BatchDetail CreateBatchDetail(BatchRequest request, User user, long batchID, IEnumerable<sp_OpenBatchDetail_Result> transactions, DateTime now)
        {
            decimal saleAmount = 0;
            decimal refundAmount = 0;
            // The request's EmailId, when present, wins over the user's for both CreatedBy and
            // EmailID. PhoneNumber falls back to user.Phone when it is null or empty.
            BatchDetail batch = new BatchDetail
            {
                UserID = request.UserId,
                BatchID = batchID,
                MerchantID = request.MerchantID,
                TerminalID = request.TerminalID,
                IsVerify = false,
                IsPayOut = false,
                IsChargeback = false,
                BatchDateTime = now,
                CreatedDate = now,
                CreatedBy = string.IsNullOrEmpty(request.EmailId) ? user.EmailId : request.EmailId,
                EmailID = string.IsNullOrEmpty(request.EmailId) ? user.EmailId : request.EmailId,
                MerchantName = ((user.FirstName ?? string.Empty) + " " + (user.LastName ?? string.Empty)).Trim(),
                MerchantAddress = user.Address,
                PhoneNumber = string.IsNullOrEmpty(user.PhoneNumber) ? user.Phone : user.PhoneNumber,
                SE_Number = user.SENumber,
                ZipCode = user.MerchantZipCode,
                Country = user.CountryCode,
                BatchPaymentMode = request.PayoutMode
            };

            foreach (sp_OpenBatchDetail_Result transaction in transactions)
            {
                // Example: sales of 100 and 50 and a refund with RefundAmount 30 and
                // TransactionAmount 40 give SaleAmount 150, RefundAmount 30 and TotalAmount 120.
                // The refund's row still stores Amount 40. Null amounts count as 0.
                decimal amount = Convert.ToDecimal(transaction.TransactionAmount ?? 0);
                if (transaction.IsRefund)
                    refundAmount += Convert.ToDecimal(transaction.RefundAmount ?? transaction.TransactionAmount ?? 0);
                else
                    saleAmount += amount;

                // Each row carries the batch id and a back-reference to the batch. UserId falls
                // back to the request's and TransactionDateTime to now when null, and every row
                // starts with status "Open".
                batch.BatchTransactionDetails.Add(new BatchTransactionDetail
                {
                    TransactionID = Convert.ToString(transaction.TransactionID),
                    UserId = transaction.UserId ?? request.UserId,
                    MerchantID = transaction.MerchantID,
                    TerminalID = transaction.TerminalID,
                    BatchID = batchID,
                    TransactionType = transaction.TransactionType,
                    PaymentType = transaction.PaymentType,
                    CardType = transaction.CardType,
                    CardNumber = transaction.CardNumber,
                    Amount = amount,
                    AuthCode = transaction.AuthCode,
                    TransactionDateTime = transaction.TransactionDateTime ?? now,
                    ApprovedOrDeclinedMessage = transaction.TransactionStatus,
                    SystemTrace = transaction.SystemTrace,
                    BatchStatus = "Open",
                    IsPayOut = false,
                    CreatedOn = now,
                    BatchDetail = batch
                });
            }

            // Totals are set only after the loop. An empty input gives zero totals and no rows,
            // and TotalAmount is negative when refunds exceed sales.
            batch.SaleAmount = saleAmount;
            batch.RefundAmount = refundAmount;
            batch.TotalAmount = saleAmount - refundAmount;
            return batch;
        }
    }
}

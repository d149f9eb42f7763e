/*
 * Serves two mobile-app lookups. Each opens its own entity context, catches exceptions, logs them
 * and reports them through the status fields of the response it returns. GetBatchLists resolves
 * the logged-in user, mapping a sub-user to its parent account. It then loads that account's
 * batches newest first and adds a per-batch transaction count, with messages localized to the
 * user's language. GetATHData finds a stored webhook record by terminal identifiers, checks its
 * status text and that its total equals the requested amount, and copies the record's fields into
 * the response.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Builds the batch list for the account behind request.LoggedInUserName and
        /// request.ParentUserId. Only the first row returned by the stored procedure is used.
        /// </summary>
        public BatchListResponse GetBatchLists(BatchListRequest request)
        {
            // The language is resolved only after the user row is found. An unknown user, or a
            // failure before that point, has its messages looked up with this initial value rather
            // than the user's language.
            string requestLanguage = string.Empty;
            int userId = 0;

            BatchListResponse batchListResponse = new BatchListResponse();
            BatchListResponseData batchListResponsedata = new BatchListResponseData();
            List<BatchListResponseData> batchListResponseList = new List<BatchListResponseData>();
            try
            {
                // The inner try keeps the context in scope while an error is handled. The outer
                // catch also covers exceptions thrown while the context is created or disposed.
                using (MobileApp_Entities ent = new MobileApp_Entities())
                {
                    try
                    {
                        var userDetail = ent.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                        if (!object.Equals(userDetail, null))
                        {
                            // The language is looked up by the row's own UserId, even for a
                            // sub-user, so messages follow the caller's settings while the data
                            // follows the parent account.
                            requestLanguage = GetUserLanguage(Convert.ToInt32(userDetail.UserId), Convert.ToBoolean(userDetail.IsSubUser));

                            // Sub-users see their parent's batches. For example, a sub-user with
                            // UserId 42 and Parent_UserId 7 gets userId 7. A null id becomes 0
                            // through GetValueOrDefault.
                            if (userDetail.IsSubUser == true)
                            {
                                userId = userDetail.Parent_UserId.GetValueOrDefault();
                            }
                            else
                            {
                                userId = userDetail.UserId.GetValueOrDefault();
                            }

                            // Sorting by BatchDateTime descending puts the newest batch first. The
                            // list is materialized here so the projection below runs in memory
                            // rather than in SQL.
                            List<BatchDetail> batchDetail = ent.BatchDetail.Where(x => x.UserID == userId).OrderByDescending(x => x.BatchDateTime).ToList();
                            // BatchDatetime is formatted with Convert.ToString under the current
                            // culture. Status is "Closed" only when IsPayOut is true, so both
                            // false and null give "Pending".
                            List<BatchListResponseData> response = batchDetail.Select(x => new BatchListResponseData
                            {
                                BatchDatetime = Convert.ToString(x.BatchDateTime),
                                Total = x.TotalAmount,
                                BatchId = x.BatchID,
                                Status = x.IsPayOut == true ? "Closed" : "Pending",
                            }).ToList();

                            if (response != null)
                            {
                                foreach (var item in response)
                                {
                                    // Runs one count query per batch, so three batches cost three
                                    // extra round trips. The count is the number of
                                    // BatchTransactionDetail rows sharing the batch id.
                                    var batchCount = ent.BatchTransactionDetail.Where(x => x.BatchID == item.BatchId).Count();
                                    item.Count = batchCount;
                                }

                            }
                            // A user with no batches still gets an empty list and a success
                            // status.
                            batchListResponse.batchListResponseData = response;
                            batchListResponse.Message = GenericHandler.GetResourceValue("BatchListFoundSuccessfully", requestLanguage);
                            batchListResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;                            
                            batchListResponse.Status = GenericHandler.GetResourceValue("Success", requestLanguage);
                        }
                        else
                        {
                            // No matching user row is reported as a failure with the invalidUser
                            // message and no data list.
                            batchListResponse.Message = GenericHandler.GetResourceValue("invalidUser", requestLanguage);
                            batchListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;                            
                            batchListResponse.Status = GenericHandler.GetResourceValue("Failed", requestLanguage);
                        }
                    }

                    catch (Exception ex)
                    {
                        // Any query or conversion error inside the context is logged and reported
                        // as RecordNotFound with a failed status. Batch data already gathered is
                        // not attached.
                        ErrorLogging.LogError(ex);
                        batchListResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", requestLanguage);
                        batchListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;                        
                        batchListResponse.Status = GenericHandler.GetResourceValue("Failed", requestLanguage);
                    }
                }
            }

            catch (Exception ex)
            {
                batchListResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", requestLanguage);
                batchListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;                
                batchListResponse.Status = GenericHandler.GetResourceValue("Failed", requestLanguage);
                ErrorLogging.LogError(ex);
            }
            return batchListResponse;
        }

        /// <summary>
        /// Returns stored payment-webhook details once the matching record's status and total are
        /// confirmed. Unlike GetBatchLists, its messages and statuses are fixed English strings,
        /// not resource lookups.
        /// </summary>
        public ATHDataResponse GetATHData(ATHDataRequest request)
        {
            ATHMovilData aTHMovilData = new ATHMovilData();
            ATHDataResponse aTHDataResponse = new ATHDataResponse();
            AthResponseData athData = new AthResponseData();
            try
            {
                using (MobileApp_Entities ent = new MobileApp_Entities())
                {
                    try
                    {
                        // Either identifier being non-empty is enough to run the lookup. Only when
                        // both are null or empty does the method return "Data Not Found" without
                        // querying.
                        if (!string.IsNullOrEmpty(request.MID) || !string.IsNullOrEmpty(request.TID))
                        {
                            // FirstOrDefault takes the first match, so with duplicate rows the one
                            // chosen depends on database order.
                            var athdataresponse = ent.AthWebHookData.Where(x => x.MID == request.DateTimeStamp && x.TID == request.TID).FirstOrDefault();
                            // Status matching is a case-insensitive substring test checked in
                            // order complete, cancel, expire. For example, "COMPLETED" takes this
                            // first branch.
                            if (athdataresponse.Status.ToLower().Contains("complete"))
                            {
                                // Total is converted to double and compared with request.Amount
                                // for exact equality. A stored 12.50 matches a requested 12.5, but
                                // 12.49 does not.
                                if (Convert.ToDouble(athdataresponse.Total) == request.Amount)
                                {
                                    athData.dailyTransactionID = athdataresponse.DailyTransactionID;
                                    athData.referenceNumber = athdataresponse.RefrenceNumber;
                                    athData.date = athdataresponse.Date;
                                    // metadata1 and metadata2 carry the record's MID and TID back
                                    // to the caller.
                                    athData.metadata1 = athdataresponse.MID;
                                    athData.metadata2 = athdataresponse.TID;
                                    athData.netAmount = athdataresponse.NetAmount;
                                    athData.message = athdataresponse.Message;
                                    athData.fee = athdataresponse.fee;
                                    athData.totalRefundedAmount = athdataresponse.TotalRefundedAmount;
                                    athData.tax = athdataresponse.Tax;
                                    athData.email = athdataresponse.Email;
                                    athData.phoneNumber = athdataresponse.PhoneNumber;
                                    athData.subtotal = athdataresponse.SubTotal;
                                    athData.name = athdataresponse.Name;
                                    athData.total = athdataresponse.Total;
                                    athData.status = athdataresponse.Status;

                                    aTHDataResponse.ResponseData = athData;
                                    aTHDataResponse.Message = "Data Found Successfully";
                                    aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    // A completed, matching record is the only case reported as
                                    // "Success". The cancel and expire branches keep the success
                                    // status code but report "Cancelled" or "Expired" instead.
                                    aTHDataResponse.Status = "Success";
                                }
                                else
                                {
                                    // A completed record whose total differs from the requested
                                    // amount is reported as not found.
                                    aTHDataResponse.Message = "Data Not Found";
                                    aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    aTHDataResponse.Status = "Failed";
                                }
                            }
                            else if (athdataresponse.Status.ToLower().Contains("cancel"))
                            {
                                // Uses the same exact amount check as the completed branch. A
                                // match returns the record's details with the status label
                                // "Cancelled".
                                if (Convert.ToDouble(athdataresponse.Total) == request.Amount)
                                {
                                    athData.dailyTransactionID = athdataresponse.DailyTransactionID;
                                    athData.referenceNumber = athdataresponse.RefrenceNumber;
                                    athData.date = athdataresponse.Date;
                                    athData.metadata1 = athdataresponse.MID;
                                    athData.metadata2 = athdataresponse.TID;
                                    athData.netAmount = athdataresponse.NetAmount;
                                    athData.message = athdataresponse.Message;
                                    athData.fee = athdataresponse.fee;
                                    athData.totalRefundedAmount = athdataresponse.TotalRefundedAmount;
                                    athData.tax = athdataresponse.Tax;
                                    athData.email = athdataresponse.Email;
                                    athData.phoneNumber = athdataresponse.PhoneNumber;
                                    athData.subtotal = athdataresponse.SubTotal;
                                    athData.name = athdataresponse.Name;
                                    athData.total = athdataresponse.Total;
                                    athData.status = athdataresponse.Status;

                                    aTHDataResponse.ResponseData = athData;
                                    aTHDataResponse.Message = "Data Found Successfully";
                                    aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    aTHDataResponse.Status = "Cancelled";
                                }

                            }
                            else if (athdataresponse.Status.ToLower().Contains("expire"))
                            {
                                // Uses the same exact amount check. A match returns the record's
                                // details with the status label "Expired".
                                if (Convert.ToDouble(athdataresponse.Total) == request.Amount)
                                {
                                    athData.dailyTransactionID = athdataresponse.DailyTransactionID;
                                    athData.referenceNumber = athdataresponse.RefrenceNumber;
                                    athData.date = athdataresponse.Date;
                                    athData.metadata1 = athdataresponse.MID;
                                    athData.metadata2 = athdataresponse.TID;
                                    athData.netAmount = athdataresponse.NetAmount;
                                    athData.message = athdataresponse.Message;
                                    athData.fee = athdataresponse.fee;
                                    athData.totalRefundedAmount = athdataresponse.TotalRefundedAmount;
                                    athData.tax = athdataresponse.Tax;
                                    athData.email = athdataresponse.Email;
                                    athData.phoneNumber = athdataresponse.PhoneNumber;
                                    athData.subtotal = athdataresponse.SubTotal;
                                    athData.name = athdataresponse.Name;
                                    athData.total = athdataresponse.Total;
                                    athData.status = athdataresponse.Status;

                                    aTHDataResponse.ResponseData = athData;
                                    aTHDataResponse.Message = "Data Found Successfully";
                                    aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    aTHDataResponse.Status = "Expired";
                                }

                            }
                        }
                        else
                        {
                            // Reached only when both MID and TID are missing. No database lookup
                            // is made in this case.
                            aTHDataResponse.Message = "Data Not Found";
                            aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            aTHDataResponse.Status = "Failed";
                        }
                    }

                    catch (Exception ex)
                    {
                        // A failed lookup or amount conversion on the record is logged and
                        // reported as "Data Not Found". This path does not use "Success".
                        ErrorLogging.LogError(ex);
                        aTHDataResponse.Message = "Data Not Found";
                        aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        aTHDataResponse.Status = "Failed";
                    }
                }
            }

            catch (Exception ex)
            {
                // Catches failures from creating or disposing the context. These are reported the
                // same way as the inner catch, but the message is set before the error is logged.
                aTHDataResponse.Message = "Data Not Found";
                aTHDataResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                aTHDataResponse.Status = "Failed";
                ErrorLogging.LogError(ex);
            }
            return aTHDataResponse;
        }
    }
}

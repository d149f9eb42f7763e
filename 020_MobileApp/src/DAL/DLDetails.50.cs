/*
 * Serves the mobile app's discount and open-batch data: it lists a merchant's discounts, lists
 * open-batch transaction summaries with a count of card payments still waiting for a tip, adds or
 * edits a discount, and issues or checks tokens. The three data methods share one pattern. Each
 * resolves the logged-in email and parent id through usp_MultipleMobileMerchantIdByEmailId, takes
 * the language from that row, and works on the parent account's id when the caller is a sub-user,
 * so sub-users read and write the parent's records. Each fills its response with localized Message
 * and Status texts and a status code, turns any exception into a logged failure, and logs the
 * serialized response on paths that reach the end. GetToken stands apart: it first calls two
 * GiftCardHandler methods, then either checks the incoming token or creates a one-day token from a
 * user or sub-user record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using MobileApp.Model;
using System.Web.Script.Serialization;
using MobileApp.Utility;
using DigitalGiftCard;
using System.Data.Entity.SqlServer;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// DLDetails for Get Discounts
        /// </summary>
        /// <param name="LoggedInUserName">Email id of Logged In User</param>
        /// <param name="ParentUserId">Parent User ID</param>
        /// <param name="Discount">Discount Name</param>
        /// <param name="StartDateTime">Date from user wants to fetch the records</param>
        /// <param name="IsRetail">Indicates the type of merchants</param>
        public DiscountDataResponse GetDiscountList(string Discount, string LoggedInUserName, DateTime StartDateTime ,bool IsRetail, int ParentUserId = 0)
        {
            DiscountDataResponse responseResult = new DiscountDataResponse();
            // Stays empty until the user row is found, so the invalid-user message and any
            // exception raised before that point are looked up with an empty language.
            string language = string.Empty;
            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    // Only the first row the procedure returns is used; a null row means the email
                    // and parent id matched no account and leads to the invalidUser branch.
                    var result = dbContext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(result, null))
                    {
                        // The language comes from the logged-in user's own id and sub-user flag,
                        // even though the data below is read under the parent's id.
                        language = GetUserLanguage(Convert.ToInt32(result.UserId), Convert.ToBoolean(result.IsSubUser));
                        int userId;
                        // Discounts are stored with CreatedBy set to the owning account, so a
                        // sub-user must query under Parent_UserId to see the parent's discounts.
                        // For example, a sub-user 57 with parent 12 reads rows where CreatedBy is
                        // 12.
                        if (result.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(result.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(result.UserId);
                        }

                        // The literal is the default DateTime value, so a caller that leaves
                        // StartDateTime unset gets every matching discount, while any other date
                        // adds the ModifiedDate filter in the else branch.
                        if (StartDateTime == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // The name filter is a substring match on Discount, combined with
                            // ownership by userId; the query runs immediately through ToList.
                            var discountList = dbContext.MobileDiscount.Where(x => x.CreatedBy == userId && x.Discount.Contains(Discount)).ToList();
                            if (discountList != null && discountList.Count > 0)
                            {
                                // The list is already in memory, so each projected item runs its
                                // own MobileDiscountType query to turn TypeID into the Type text,
                                // which is one extra database round trip per discount.
                                var objdiscount = discountList.Select(obj => new DiscountDetails()
                                {
                                    DiscountID = obj.DiscountID,
                                    DiscountName = obj.Discount,
                                    MerchantID = obj.MerchantID,
                                    TypeID = obj.TypeID,
                                    Type = dbContext.MobileDiscountType.Where(x => x.TypeID == obj.TypeID).Select(y => y.Type).FirstOrDefault(),
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    IsDollar = obj.IsDollar.GetValueOrDefault(),
                                    IsDeleted = obj.IsDelete,
                                    Value = obj.Value.GetValueOrDefault()
                                });
                                // ToList has to run here, inside the using block, because the
                                // projection is deferred and its per-item Type lookups need
                                // dbContext before it is disposed.
                                responseResult.ResponseData = objdiscount.ToList();
                                responseResult.Message = GenericHandler.GetResourceValue("Success", language);
                                responseResult.Status = GenericHandler.GetResourceValue("Success", language);
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                // An empty result is reported as a failure with the ModuleNotFound
                                // text rather than as a success with an empty list.
                                responseResult.Message = GenericHandler.GetResourceValue("ModuleNotFound", language);
                                responseResult.Status = MessageLog.Failed.ToString();
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            // Returning here skips the info log at the end of the method, so only
                            // the invalid-user and exception paths are logged there.
                            return responseResult;
                        }
                        else
                        {
                            // Same query as the unfiltered branch, restricted to rows whose
                            // ModifiedDate is on or after StartDateTime, so the app can ask only
                            // for discounts changed since a given moment.
                            var discountList = dbContext.MobileDiscount.Where(x => x.ModifiedDate >= StartDateTime).Where(x => x.CreatedBy == userId && x.Discount.Contains(Discount)).ToList();
                            if (discountList != null && discountList.Count > 0)
                            {
                                var objdiscount = discountList.Select(obj => new DiscountDetails()
                                {
                                    DiscountID = obj.DiscountID,
                                    DiscountName = obj.Discount,
                                    MerchantID = obj.MerchantID,
                                    TypeID = obj.TypeID,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    Type = dbContext.MobileDiscountType.Where(x => x.TypeID == obj.TypeID).Select(y => y.Type).FirstOrDefault(),
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    IsDollar=obj.IsDollar.GetValueOrDefault(),
                                    IsDeleted=obj.IsDelete,
                                    Value=obj.Value.GetValueOrDefault()
                                });
                                responseResult.ResponseData = objdiscount.ToList();
                                responseResult.Message = GenericHandler.GetResourceValue("Success", language);
                                responseResult.Status = GenericHandler.GetResourceValue("Success", language);
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                responseResult.Message = GenericHandler.GetResourceValue("ModuleNotFound", language);
                                responseResult.Status = MessageLog.Failed.ToString();
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            // As in the other branch, this early return skips the closing info
                            // log.
                            return responseResult;
                        }
                    }
                    else
                    {
                        // The Status text here comes from the resources, while the exception path
                        // uses the MessageLog.Failed enum name.
                        responseResult.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                        responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the user lookup, ends up as a ModuleNotFound
                // failure; the exception itself goes only to the error log.
                responseResult.Message = GenericHandler.GetResourceValue("ModuleNotFound", language);
                responseResult.Status = MessageLog.Failed.ToString();
                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Serializes the whole response, including any discount list, into the info log.
            ErrorLogging.LogInfo("Entered Discount Get list Method Response:" + new JavaScriptSerializer().Serialize(responseResult));
            return responseResult;
        }

        public OpenBatchResponse GetOpenBatchTransactionList(string LoggedInUserName, int ParentUserId)
        {
            OpenBatchResponse responseResult = new OpenBatchResponse();
            string language = string.Empty;
            // Passed to the stored procedure as its row limit, so at most this many batch rows
            // come back in one call.
            int TotalRecords = 1000;
            int userId = 0;
            // Stays zero when the procedure returns no rows, because the count query below runs
            // only when batch data exists.
            int TotalUnEnteredTipCount = 0;

            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    var result = dbContext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(result, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(result.UserId), Convert.ToBoolean(result.IsSubUser));

                        // Batch data is keyed to the parent account for sub-users, so the same
                        // parent-or-self choice as in the discount methods applies.
                        if (result.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(result.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(result.UserId);
                        }

                        // The sub-user flag is passed along with the resolved userId, so the
                        // procedure can tell which kind of account asked.
                        var objModel = dbContext.sp_OpenBatchTransactionDetail(userId, result.IsSubUser, 0, TotalRecords, "", "desc", "").ToList();
                        if (objModel != null && objModel.Count > 0)
                        {

                            // Counts open EMV credit payments whose tip has not been adjusted. It
                            // joins each invoice to its payment by invoice number equals order
                            // number, keeps non-retail, non-deleted invoices owned by the account,
                            // and drops any payment that is captured, voided, refunded or
                            // partially refunded. The ownership clause matches sub-user invoices
                            // by Parent_UserID and direct invoices by UserId, so one count covers
                            // the parent and all of its sub-users. The orderby has no effect on
                            // Count.
                            TotalUnEnteredTipCount = (from ids in dbContext.InvoiceDetails
                                                      join mpd in dbContext.MobilePaymentDetail on ids.InvoiceNumber equals mpd.OrderNumber
                                                      where ((ids.Parent_UserID == userId && ids.IsSubUser == true) || (ids.UserId == userId && ids.IsSubUser == false))
                                                      && ids.IsRetail == false
                                                      && ids.IsDeleted == false
                                                      && mpd.TenderType.ToLower() == "emv"
                                                      && mpd.PaymentMode.ToLower() == "credit"
                                                      && mpd.IsTipAdjusted == false
                                                      && mpd.PaymentStatus != MobileAppStaticValue.Captured
                                                      && mpd.IsCaptured == false
                                                      && ids.PaymentStatus != MobileAppStaticValue.Refunded
                                                      && ids.PaymentStatus != MobileAppStaticValue.Voided
                                                      && mpd.PaymentStatus != MobileAppStaticValue.Voided
                                                      && ids.PaymentStatus != MobileAppStaticValue.PartiallyRefunded
                                                      orderby ids.CreatedDate descending
                                                      select mpd.ReceiptNumber).Count();

                            // Every row gets the same TotalUnEnteredTipCount, because the count is
                            // account-wide and not per terminal.
                            var objOpenBatch = objModel.Select(x => new OpenBatchTransactionDetailsModel()
                            {
                                SumOfAmount = x.SumOfAmount,
                                AVGTransaction = x.AVGTransaction,
                                NoOfTransaction = x.NoOfTransaction,
                                ReturnAmount = x.ReturnAmount,
                                RowNum = x.RowNum,
                                SortCol = x.SortCol,
                                NetAmount = x.NetAmount,
                                TerminalID = x.TerminalID,
                                TotalUnEnteredTipCount = TotalUnEnteredTipCount,
                                TotalCount = x.TotalCount
                            });

                            // ToList runs inside the using block, so the projection is complete
                            // before the context is disposed.
                            responseResult.ResponseData = objOpenBatch.ToList();
                            responseResult.Message = GenericHandler.GetResourceValue("Success", language);
                            responseResult.Status = GenericHandler.GetResourceValue("Success", language);
                            responseResult.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // A procedure result with no rows counts as a failure with the
                            // BatchNotFound message.
                            responseResult.Message = GenericHandler.GetResourceValue("BatchNotFound", language);
                            responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                            responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        responseResult.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                        responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported with the BatchNotFound text, so a caller cannot tell a
                // failed lookup from an empty batch by Message alone.
                responseResult.Message = GenericHandler.GetResourceValue("BatchNotFound", language);
                responseResult.Status = MessageLog.Failed.ToString();
                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Runs for every path of this method, because none of its branches returns early.
            ErrorLogging.LogInfo("Entered Open Batch list Method Response:" + new JavaScriptSerializer().Serialize(responseResult));
            return responseResult;
        }


        public AddUpdateDiscountResponse AddUpdateDiscount(DiscountRequest discountRequest)
        {
            AddUpdateDiscountResponse responseResult = new AddUpdateDiscountResponse();
            // Starts as a fresh entity. The add path fills and inserts it, and the update path
            // replaces it with the tracked row, so the mapping after both branches reads from
            // whichever entity the request touched.
            var discount = new MobileDiscount();
            var discountdetail = new DiscountDetails();
            string language = string.Empty;
            int userId = 0;

            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    var result = dbContext.usp_MultipleMobileMerchantIdByEmailId(discountRequest.LoggedInUserName, discountRequest.ParentUserId).FirstOrDefault();
                    if (result != null)
                    {
                        language = GetUserLanguage(Convert.ToInt32(result.UserId), Convert.ToBoolean(result.IsSubUser));
                        if (result.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(result.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(result.UserId);
                        }
                        // A DiscountID of zero means add, and any other value means update the row
                        // with that id.
                        if (discountRequest.DiscountID == 0)
                        {
                            // Duplicate names are checked per owning account against the trimmed
                            // name, so two accounts may use the same discount name.
                            var DiscountData = dbContext.MobileDiscount.Where(x => x.Discount == discountRequest.Discount.Trim() && x.CreatedBy == userId);
                            if (DiscountData.Any())
                            {
                                // A clash with an inactive discount gets its own message, so the
                                // app can suggest reactivating it instead of creating a new one.
                                if (DiscountData.FirstOrDefault().IsActive == false)
                                {
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountExistsButInactive", language);
                                }
                                else
                                {
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountExist", language);
                                }
                                responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // The stored name is trimmed to match the duplicate check, so "
                                // Happy Hour " and "Happy Hour" count as the same discount.
                                discount.Discount = discountRequest.Discount.Trim();
                                discount.MerchantID = result.MerchantId;
                                discount.Value = discountRequest.Value;
                                discount.CreatedBy = userId;
                                discount.CreatedDate = DateTime.Now;
                                discount.IsActive = discountRequest.IsActive;
                                discount.ModifiedBy = userId;
                                discount.ModifiedDate = DateTime.Now;
                                discount.IsDollar = discountRequest.IsDollar;
                                // TypeID follows IsDollar: a dollar discount is stored as type 2
                                // and any other discount as type 1, and the Type text is later
                                // read from MobileDiscountType using this id.
                                if (discountRequest.IsDollar)
                                {
                                    discount.TypeID = 2;
                                }
                                else
                                {
                                    discount.TypeID = 1;
                                }
                               
                                dbContext.MobileDiscount.Add(discount);
                                // After SaveChanges, store-generated values such as the new key
                                // are on the entity, which is why the response is built from
                                // discount after this call.
                                dbContext.SaveChanges();
                                responseResult.Message = GenericHandler.GetResourceValue("DiscountAdded", language);
                                responseResult.Status = GenericHandler.GetResourceValue("Success", language);
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // On update, the name clash check leaves out the row being edited, so
                            // saving a discount under its own current name is allowed.
                            var DiscountData = dbContext.MobileDiscount.Where(x => x.Discount == discountRequest.Discount.Trim() && x.CreatedBy == userId && x.DiscountID != discountRequest.DiscountID);

                            if (DiscountData.Any())
                            {

                                if (DiscountData.FirstOrDefault().IsActive == false)
                                {
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountExistsButInactive", language);
                                }
                                else
                                {
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountExist", language);
                                }

                                responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                // This early return, like the one for a missing row below, skips
                                // the closing info log.
                                return responseResult;
                            }
                            else
                            {
                                // Loads the tracked row, so changing its properties and calling
                                // SaveChanges issues an update without an explicit Attach.
                                var colors = dbContext.MobileDiscount.Where(x => x.DiscountID == discountRequest.DiscountID).FirstOrDefault();
                                if (colors != null)
                                {
                                    // CreatedBy and CreatedDate are left untouched, so the
                                    // original owner and creation time survive an edit while
                                    // ModifiedBy and ModifiedDate are refreshed.
                                    colors.Discount = discountRequest.Discount;
                                    colors.MerchantID = result.MerchantId;
                                    colors.Value = discountRequest.Value;
                                    colors.IsActive = discountRequest.IsActive;
                                    colors.ModifiedBy = userId;
                                    colors.ModifiedDate = DateTime.Now;
                                    colors.IsDollar = discountRequest.IsDollar;
                                    if (discountRequest.IsDollar)
                                    {
                                        colors.TypeID = 2;
                                    }
                                    else
                                    {
                                        colors.TypeID = 1;
                                    }
                                    dbContext.SaveChanges();
                                    // Points discount at the updated row, so the shared mapping
                                    // below reports the saved values.
                                    discount = colors;
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountUpdated", language);
                                    responseResult.Status = GenericHandler.GetResourceValue("Success", language);
                                    responseResult.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                                else
                                {
                                    responseResult.Message = GenericHandler.GetResourceValue("DiscountNotUpdated", language);
                                    responseResult.Status = GenericHandler.GetResourceValue("Failed", language);
                                    responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return responseResult;
                                }
                            }
                        }

                        // Reached after the add branch, whichever way its duplicate check went,
                        // and after a successful update, and maps the entity held in discount into
                        // the response.
                        if (discount != null)
                        {
                            // Type is looked up while dbContext is still open, using the TypeID
                            // that was just set, so the response carries the type text next to its
                            // id.
                            discountdetail = new DiscountDetails()
                            {
                                DiscountID = discount.DiscountID,
                                MerchantID = discount.MerchantID,
                                DiscountName = discount.Discount,
                                IsActive = discount.IsActive,
                                CreatedBy = discount.CreatedBy,
                                CreatedDate = Convert.ToString(discount.CreatedDate),
                                ModifiedBy = discount.ModifiedBy,
                                ModifiedDate = Convert.ToString(discount.ModifiedDate),
                                TypeID=discount.TypeID,
                                Value=discount.Value.GetValueOrDefault(),
                                IsDollar=discount.IsDollar.GetValueOrDefault(),
                                Type= dbContext.MobileDiscountType.Where(x => x.TypeID == discount.TypeID).Select(y => y.Type).FirstOrDefault()
                            };
                            responseResult.ResponseData = discountdetail;
                        }
                        else
                        {
                            responseResult.Message = GenericHandler.GetResourceValue("DiscountFailed", language);
                            responseResult.Status = MessageLog.Failed.ToString();
                            responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return responseResult;
                        }
                    }
                    else
                    {
                        // Unlike the other two data methods, this invalid-user response sets
                        // Status from the MessageLog.Failed enum name rather than from the
                        // resources.
                        responseResult.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        responseResult.Status = MessageLog.Failed.ToString();
                        responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by SaveChanges, is reported as
                // DiscountFailed and logged, and the context is disposed without further changes.
                responseResult.Message = GenericHandler.GetResourceValue("DiscountFailed", language);
                responseResult.Status = MessageLog.Failed.ToString();
                responseResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered Add/Update Discont  Method Response:" + new JavaScriptSerializer().Serialize(responseResult));
            return responseResult;
        }

        public GetToken GetToken(GetToken tokenRequest)
        {
            // Both GiftCardHandler calls run on every request before the token logic, using the
            // incoming Token and Status values.
            GiftCardHandler objGift = new GiftCardHandler();
            objGift.NotifyAppleDevices(tokenRequest.Token);
            objGift.UpdateGiftCardBalanceOnGPay(tokenRequest.Status);

            // A non-empty Token means the caller wants a check, and an empty one means a new token
            // should be issued.
            if (!string.IsNullOrEmpty(tokenRequest.Token))
            {
                // ValidateToken takes no argument, so the result does not come from tokenRequest;
                // the Token field is then overwritten with a readable verdict.
                bool validToken  = TokenHandler.ValidateToken();
                if (validToken)
                {
                    tokenRequest.Token = "Valid token";
                }
                else
                {
                    tokenRequest.Token = "Invalid Token";
                }
                return tokenRequest;
            }
            else
            {
                // Issuing a token needs the stored credentials, so the account table is chosen by
                // IsSubUser.
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                   
                    // Main users are looked up in User by UserId; sub-users are looked up in
                    // MobileUserDetails by SubUserId.
                    if (!tokenRequest.IsSubUser)
                    {
                        var user = dbContext.User.Where(x => x.UserId == tokenRequest.UserId).FirstOrDefault();
                        if (user != null)
                        {
                            // The token is built from the user id, the stored password, an expiry
                            // one day ahead in UTC written as a string, and the table name, so
                            // later checks can tell which account table it came from.
                            tokenRequest.Token = TokenHandler.CreateToken(tokenRequest.UserId, user.Password, DateTime.UtcNow.AddDays(1).ToString(), "User", null);
                            tokenRequest.Status = "Success";
                        }
                        else
                        {
                            tokenRequest.Token = "No User found with this ID";
                            tokenRequest.Status = "Failed";
                        }
                    }
                    else
                    {
                        var user = dbContext.MobileUserDetails.Where(x => x.SubUserId == tokenRequest.UserId).FirstOrDefault();
                        if (user != null)
                        {
                            // Same as for main users, but tagged with MobileUserDetails so the
                            // token points to the sub-user table.
                            tokenRequest.Token = TokenHandler.CreateToken(tokenRequest.UserId, user.Password, DateTime.UtcNow.AddDays(1).ToString(), "MobileUserDetails", null);
                            tokenRequest.Status = "Success";
                        }
                        else
                        {
                            tokenRequest.Token = "No User found with this ID";
                            tokenRequest.Status = "Failed";
                        }
                    }
                }
                // The request object is returned with Token and Status filled in, either a new
                // token with Success or a not-found text with Failed.
                return tokenRequest;
            }
        }
    }
}

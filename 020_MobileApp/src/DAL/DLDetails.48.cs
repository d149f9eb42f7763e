/*
 * Data-access methods for item modifiers and roles on the partial DLDetails class. Each public
 * method opens its own MobileApp_Entities context and looks up the caller with
 * usp_MultipleMobileMerchantIdByEmailId. It works out an owner id: the parent account for
 * sub-users, otherwise the user's own id. Modifier and role rows are read and written only under
 * that owner id, except in GetModifierListByModiferGroupID. Results come back in a response object
 * carrying ResponseData, a resource-based Message, Status and StatusCode. Exceptions are logged
 * through ErrorLogging and turned into a failed response instead of being rethrown. Deletions are
 * soft: rows are flagged inactive rather than removed, except role permission rows.
 */
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Modifier
        /// <summary>
        /// Lists the owner's modifiers whose name contains ModifierName, optionally only those
        /// modified at or after StartDateTime, each with its cash-discount figures. An empty match
        /// is reported as a failure, not as an empty success.
        /// </summary>
        public ModifierResponse GetModifierList(ModifierRequest modifierRequest)
        {
            ModifierResponse response = new ModifierResponse();
            // Stays empty until the caller is resolved, so messages built on the invalid-user path
            // get an empty culture argument.
            string CultureInfo = string.Empty;
            GetCashDiscount discountObj = new GetCashDiscount();
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    // FirstOrDefault picks the first row the procedure returns for this login and
                    // parent id; no row means the caller is unknown and the invalid-user branch
                    // answers.
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = context.usp_MultipleMobileMerchantIdByEmailId(modifierRequest.LoggedInUserName, modifierRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        CultureInfo = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        // Sub-users act on their parent's data: with IsSubUser true the owner is
                        // Parent_UserId, otherwise UserId, and every CreatedBy filter below uses
                        // this value.
                        var UserId = objUserDetails.IsSubUser == true ? Convert.ToInt32(objUserDetails.Parent_UserId) : Convert.ToInt32(objUserDetails.UserId);
                        // The discount settings are copied onto the user-details row only when the
                        // lookup returns something; otherwise the row keeps whatever
                        // DiscountOnCash and IsDiscountApply the procedure returned.
                        discountObj = GetCashDiscountDetails(UserId, context);
                        if (discountObj != null)
                        {
                            objUserDetails.DiscountOnCash = Convert.ToDouble(discountObj.DiscountOnCash);
                            objUserDetails.IsDiscountApply = discountObj.ISDiscountApply;
                        }
                        // dateStart stays at default(DateTime) when no start date is sent;
                        // Convert.ToDateTime parses a non-empty string with the current culture
                        // and throws on text it cannot read, which ends in the catch block.
                        DateTime dateStart = default(DateTime);
                        if (!string.IsNullOrEmpty(modifierRequest.StartDateTime))
                        {
                            dateStart = Convert.ToDateTime(modifierRequest.StartDateTime);
                        }
                        // The literal parses to the same instant as default(DateTime), so this
                        // branch runs when no start date was given, or when the given one parses
                        // to that minimum value, and returns the full name-matched list.
                        if (dateStart == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // No IsActive condition is applied, so soft-deleted modifiers appear
                            // in this list alongside active ones.
                            List<MobileModifier> modifierList = context.MobileModifier.Where(x => (x.CreatedBy == UserId) && x.Modifier.Contains(modifierRequest.ModifierName)).ToList();

                            if (modifierList != null && modifierList.Count > 0)
                            {
                                // AmountAfterDiscount adds DiscountOnCash percent to the price and
                                // rounds to two places, e.g. price 10 and DiscountOnCash 3.5 give
                                // 10 + 10 × 0.01 × 3.5 = 10.35; it is 0 when the discount is not
                                // applied.
                                var modifierLst = modifierList.Select(obj => new ModifierRequest
                                {
                                    ModifierName = obj.Modifier,
                                    ModifierID = obj.ID,
                                    ModifierGroupID = obj.ModifierGroupID,
                                    Price = Convert.ToDouble(obj.Price),
                                    StockQuantity = obj.Quantity,
                                    ReOrder_Qty=obj.ReOrder_Qty,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    Discount = objUserDetails.DiscountOnCash,
                                    AmountAfterDiscount = objUserDetails.IsDiscountApply == true ? Math.Round(Convert.ToDouble(obj.Price) + (Convert.ToDouble(obj.Price) * 0.01 * Convert.ToDouble(objUserDetails.DiscountOnCash)), 2) : 0,
                                    CashDiscountEnable = objUserDetails.IsDiscountApply == true ? true : false
                                });
                                // ToList runs the projection here so ResponseData holds a finished
                                // list rather than a deferred sequence.
                                response.ResponseData = modifierLst.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else

                            {
                                // No matching modifiers: Status comes from the MessageLog enum
                                // name rather than from the resource lookup used on success.
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Message = GenericHandler.GetResourceValue("ModuleNotFound", CultureInfo);
                                return response;
                            }
                        }
                        else
                        {
                            // Same name and owner filter as the other branch, plus ModifiedDate at
                            // or after dateStart, so only rows changed since the client's start
                            // time are returned.
                            List<MobileModifier> modifierList = context.MobileModifier.Where(x => x.ModifiedDate >= dateStart).Where(x => (x.CreatedBy == UserId) && x.Modifier.Contains(modifierRequest.ModifierName)).ToList();

                            if (modifierList != null && modifierList.Count > 0)
                            {
                                // Identical projection to the unfiltered branch; any change to the
                                // output fields or the discount formula has to be made in both
                                // places.
                                var modifierLst = modifierList.Select(obj => new ModifierRequest
                                {
                                    ModifierName = obj.Modifier,
                                    ModifierID = obj.ID,
                                    ModifierGroupID = obj.ModifierGroupID,
                                    Price = Convert.ToDouble(obj.Price),
                                    StockQuantity = obj.Quantity,
                                    ReOrder_Qty = obj.ReOrder_Qty,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    Discount = objUserDetails.DiscountOnCash,
                                    AmountAfterDiscount = objUserDetails.IsDiscountApply == true ? Math.Round(Convert.ToDouble(obj.Price) + (Convert.ToDouble(obj.Price) * 0.01 * Convert.ToDouble(objUserDetails.DiscountOnCash)), 2) : 0,
                                    CashDiscountEnable = objUserDetails.IsDiscountApply == true ? true : false
                                });
                                response.ResponseData = modifierLst.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else

                            {
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Message = GenericHandler.GetResourceValue("ModuleNotFound", CultureInfo);
                                // The early return skips nothing except the final return, which
                                // would give back the same response.
                                return response;
                            }


                        }


                    }
                    else
                    {
                        // Reached when the procedure returns no row for the login and parent id.
                        response.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad date string or a failed query, is reported with
                // the same ModuleNotFound message used for an empty result.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Message = GenericHandler.GetResourceValue("ModuleNotFound", CultureInfo);
                ErrorLogging.LogError(ex);
                return response;
            }
            return response;
        }
        /// <summary>
        /// Fetches one modifier by ID, limited to the caller's owner account, and returns it in a
        /// list. An ID with no match still yields Success, with an empty ResponseData list.
        /// </summary>
        public ModifierResponse GetModifierByID(ModifierRequest modifierRequest)
        {
            var response = new ModifierResponse();
            var CultureInfo = string.Empty;
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {

                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = context.usp_MultipleMobileMerchantIdByEmailId(modifierRequest.LoggedInUserName, modifierRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        CultureInfo = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        #region GetModifierByID
                        // The owner id is resolved as in GetModifierList, so a sub-user can read
                        // modifiers created under the parent account.
                        var UserId = objUserDetails.IsSubUser == true ? Convert.ToInt32(objUserDetails.Parent_UserId) : Convert.ToInt32(objUserDetails.UserId);
                        // Filtering on CreatedBy as well as ID keeps one account from reading
                        // another account's modifier; inactive modifiers are still returned.
                        var modifierList = context.MobileModifier.Where(x => x.ID == modifierRequest.ModifierID && x.CreatedBy == UserId).ToList();

                        // Fewer fields than the list call: stock, reorder quantity and discount
                        // values are not filled in here.
                        var modifierLst = modifierList.Select(obj => new ModifierRequest
                        {
                            ModifierName = obj.Modifier,
                            ModifierID = obj.ID,
                            ModifierGroupID = obj.ModifierGroupID,
                            Price = Convert.ToDouble(obj.Price),
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate)

                        }).ToList();
                        response.ResponseData = modifierLst;
                        response.Message = GenericHandler.GetResourceValue("Success", CultureInfo);
                        response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        #endregion
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only Status and StatusCode are set on failure; Message keeps whatever value the
                // response had before the exception.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Returns the active modifiers of one modifier group, with no owner check. Group id 0
        /// returns an empty list without touching the table, and errors are logged and also yield
        /// an empty list.
        /// </summary>
        public List<ModifierRequest> GetModifierListByModiferGroupID(int ModifierGroupID)
        {
            List<ModifierRequest> modifiers = new List<ModifierRequest>();
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    // 0 is treated as "no group", and the context is still created and disposed
                    // even though no query runs.
                    if (ModifierGroupID != 0)
                    {
                        // Only IsActive rows are returned, so soft-deleted modifiers are left out
                        // of group listings.
                        List<MobileModifier> modifierList = context.MobileModifier.Where(x => x.ModifierGroupID == ModifierGroupID && x.IsActive == true).ToList();

                        if (modifierList != null && modifierList.Count > 0)
                        {
                            var objModifiers = modifierList.Select(obj => new ModifierRequest
                            {
                                ModifierName = obj.Modifier,
                                ModifierID = obj.ID,
                                ModifierGroupID = obj.ModifierGroupID,
                                Price = Convert.ToDouble(obj.Price),
                                IsActive = obj.IsActive,
                                CreatedBy = obj.CreatedBy,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ModifiedDate = Convert.ToString(obj.ModifiedDate)

                            });
                            modifiers = objModifiers.ToList();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers cannot tell a failure from an empty group, because both return an empty
                // list.
                ErrorLogging.LogError(ex);
            }
            return modifiers;
        }

        /// <summary>
        /// Inserts a new modifier when ModifierID is 0 or negative, otherwise updates the existing
        /// one owned by the caller. Either path first rejects a name that clashes with another
        /// active modifier in the same group. The stored row is echoed back with its cash-discount
        /// figures.
        /// </summary>
        public ModifierResponse AddUpdateModifier(ModifierRequest modifierRequest)
        {
            ModifierResponse response = new ModifierResponse();
            // Holds at most one entry, the saved or updated modifier, and becomes ResponseData.
            List<ModifierRequest> modifierRequests = new List<ModifierRequest>();
            MobileModifier modifier = new MobileModifier();
            string CultureInfo = string.Empty;
            GetCashDiscount discountObj = new GetCashDiscount();
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = context.usp_MultipleMobileMerchantIdByEmailId(modifierRequest.LoggedInUserName, modifierRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        var UserId = objUserDetails.IsSubUser == true ? Convert.ToInt32(objUserDetails.Parent_UserId) : Convert.ToInt32(objUserDetails.UserId);
                        // The discount lookup comes before the insert or update so the echoed
                        // record can carry Discount and AmountAfterDiscount.
                        discountObj = GetCashDiscountDetails(UserId, context);
                        if (discountObj != null)
                        {
                            objUserDetails.DiscountOnCash = Convert.ToDouble(discountObj.DiscountOnCash);
                            objUserDetails.IsDiscountApply = discountObj.ISDiscountApply;
                        }
                        // The sign of ModifierID selects the path, e.g. 0 or -1 inserts and 15
                        // updates the modifier with ID 15 under this owner.
                        if (modifierRequest.ModifierID <= 0)
                        {
                            // Duplicate test ignores case and surrounding spaces and only looks at
                            // active modifiers of the same owner and group, so the same name can
                            // exist in another group or as an inactive row.
                            var checkModifer = context.MobileModifier.Where(x => (x.Modifier.Trim().ToLower() == modifierRequest.ModifierName.Trim().ToLower()) && (x.CreatedBy == UserId) && x.ModifierGroupID== modifierRequest.ModifierGroupID && x.IsActive == true).Any();
                            if (checkModifer == true)
                            {
                                response.Message = GenericHandler.GetResourceValue("ModifierExist", CultureInfo);
                                response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // The name is stored as sent, untrimmed, even though the duplicate
                                // check compared trimmed values.
                                modifier.Modifier = modifierRequest.ModifierName;
                                // CreatedBy and ModifiedBy get the owner id, so a sub-user's
                                // insert is recorded under the parent account.
                                modifier.CreatedBy = Convert.ToInt32(UserId);
                                modifier.CreatedDate = DateTime.Now;
                                modifier.IsActive = true;
                                modifier.ModifierGroupID = modifierRequest.ModifierGroupID;
                                modifier.Price = Convert.ToDecimal(modifierRequest.Price);
                                modifier.ModifiedBy = Convert.ToInt32(UserId);
                                modifier.Quantity = modifierRequest.StockQuantity;
                                modifier.ReOrder_Qty = modifierRequest.ReOrder_Qty;
                                modifier.ModifiedDate = DateTime.Now;
                                context.MobileModifier.Add(modifier);
                                // SaveChanges writes the row before the response is built, so the
                                // record echoed below reflects the stored entity.
                                context.SaveChanges();
                                response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Message = GenericHandler.GetResourceValue("ModifierAdded", CultureInfo);
                            }
                        }
                        else
                        {
                            // Same duplicate rule as for inserts, but the row being edited is
                            // excluded by ID, so saving a modifier under its current name is not a
                            // clash.
                            var checkModifer = context.MobileModifier.Where(x => (x.Modifier.Trim().ToLower() == modifierRequest.ModifierName.Trim().ToLower()) && x.IsActive == true && (x.CreatedBy == UserId) && x.ID != modifierRequest.ModifierID && x.ModifierGroupID == modifierRequest.ModifierGroupID).Any();
                            if (checkModifer == true)
                            {
                                response.Message = GenericHandler.GetResourceValue("ModifierExist", CultureInfo);
                                response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // An ID that does not exist or belongs to another account leaves
                                // this null, the assignment on the next line throws, and the catch
                                // block returns a Failed response.
                                var ModifierUpdate = context.MobileModifier.Where(x => (x.ID == modifierRequest.ModifierID) && (x.CreatedBy == UserId)).FirstOrDefault();
                                ModifierUpdate.Modifier = modifierRequest.ModifierName;
                                ModifierUpdate.ModifierGroupID = modifierRequest.ModifierGroupID;
                                ModifierUpdate.Price = Convert.ToDecimal(modifierRequest.Price);
                                ModifierUpdate.Quantity = modifierRequest.StockQuantity;
                                ModifierUpdate.ReOrder_Qty = modifierRequest.ReOrder_Qty;
                                ModifierUpdate.ModifiedBy = Convert.ToInt32(UserId);
                                ModifierUpdate.ModifiedDate = DateTime.Now;
                                // IsActive is taken from the request, so an update can reactivate
                                // a soft-deleted modifier or deactivate an active one.
                                ModifierUpdate.IsActive = modifierRequest.IsActive;
                                context.SaveChanges();
                                // Pointing modifier at the tracked entity makes the echo below
                                // report the updated values.
                                modifier = ModifierUpdate;
                                response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Message = GenericHandler.GetResourceValue("ModifierUpdated", CultureInfo);
                            }
                        }
                        if (modifier != null)
                        {
                            // AmountAfterDiscount uses the same formula as GetModifierList, e.g.
                            // price 20 and DiscountOnCash 2 give 20 + 0.4 = 20.4.
                            modifierRequests.Add(new ModifierRequest
                            {
                                ModifierID = modifier.ID,
                                ModifierName = modifier.Modifier,
                                CreatedBy = modifier.CreatedBy,
                                CreatedDate = Convert.ToString(modifier.CreatedDate),
                                ModifiedBy = modifier.ModifiedBy,
                                ModifiedDate = Convert.ToString(modifier.ModifiedDate),
                                IsActive = modifier.IsActive,
                                Price = Convert.ToDouble(modifier.Price),
                                StockQuantity= modifier.Quantity,
                                ReOrder_Qty = modifier.ReOrder_Qty,
                                ModifierGroupID = modifier.ModifierGroupID,
                                Discount = objUserDetails.DiscountOnCash,
                                AmountAfterDiscount = objUserDetails.IsDiscountApply == true ? Math.Round(Convert.ToDouble(modifier.Price) + (Convert.ToDouble(modifier.Price) * 0.01 * Convert.ToDouble(objUserDetails.DiscountOnCash)), 2) : 0,
                                CashDiscountEnable = objUserDetails.IsDiscountApply == true ? true : false
                            });
                        }
                        else
                        {
                            response.Status = MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        // ResponseData is set on every path through the valid-user branch,
                        // including the duplicate-name failure.
                        response.ResponseData = modifierRequests;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                // On exception Message is left unset, and ResponseData stays empty unless it was
                // already assigned.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Soft-deletes one modifier owned by the caller by clearing IsActive, then returns that
        /// record. It writes an info log entry for the request on entry and one for the serialized
        /// response on exit.
        /// </summary>
        public ModifierResponse DeleteModifier(ModifierRequest modifierRequest)
        {
            ModifierResponse response = new ModifierResponse();
            List<ModifierRequest> modifierRequests = new List<ModifierRequest>();
            var CultureInfo = string.Empty;
            // Logged before the try block, so the request is recorded even when the lookup or save
            // fails.
            ErrorLogging.LogInfo("Entered Detete Modifier Method Request: ModifierID=" + modifierRequest.ModifierID + ", LoggedInUserName=" + modifierRequest.LoggedInUserName);
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = context.usp_MultipleMobileMerchantIdByEmailId(modifierRequest.LoggedInUserName, modifierRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        CultureInfo = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        // The owner id limits which modifier can be found, but ModifiedBy below
                        // records the acting user's own UserId, not the owner.
                        var UserId = objUserDetails.IsSubUser == true ? Convert.ToInt32(objUserDetails.Parent_UserId) : Convert.ToInt32(objUserDetails.UserId);
                        // A missing ID, an ID owned by someone else, and an already inactive
                        // modifier are told apart only in the first two cases; an inactive match
                        // is deactivated again and reported as deleted.
                        MobileModifier obj = context.MobileModifier.Where(x => x.ID == modifierRequest.ModifierID && x.CreatedBy == UserId).FirstOrDefault();
                        if (obj == null)
                        {
                            response.Message = GenericHandler.GetResourceValue("ModifierNotFound", CultureInfo);
                            response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // The row stays in the table with IsActive false, so group listings
                            // skip it while GetModifierList and GetModifierByID still return it.
                            obj.IsActive = false;
                            obj.ModifiedBy = objUserDetails.UserId;
                            obj.ModifiedDate = DateTime.Now;
                            context.SaveChanges();
                            response.Message = GenericHandler.GetResourceValue("ModifierDeleted", CultureInfo);
                            response.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            // The echoed record is built after SaveChanges, so IsActive is false
                            // and ModifiedDate holds the new timestamp.
                            modifierRequests.Add(new ModifierRequest
                            {
                                ModifierID = obj.ID,
                                ModifierName = obj.Modifier,
                                CreatedBy = obj.CreatedBy,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                IsActive = obj.IsActive,
                                Price = Convert.ToDouble(obj.Price),
                                ModifierGroupID = obj.ModifierGroupID

                            });
                            response.ResponseData = modifierRequests;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup or save ends here; the response has no ResponseData.
                response.Message = GenericHandler.GetResourceValue("ModifierNotDeletedSuccesfully", CultureInfo);
                response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // The whole response, including any echoed record, is serialized into the log on every
            // exit path that reaches this line.
            ErrorLogging.LogInfo("Entered Modifier delete Method Response:" + new JavaScriptSerializer().Serialize(response));
            return response;
        }
        #endregion

        #region Role
        /// <summary>
        /// Marks a role of the caller's owner account as deleted and then removes its permission
        /// rows. It refuses RoleID 0 and any role for which CheckRoleExits returns a positive
        /// count, and returns a response with the outcome.
        /// </summary>
        public RoleDataResponse DeleteRole(int RoleID, string LoggedInUserName, int ParentUserId)
        {
            RoleDataResponse _responses = new RoleDataResponse();
            var CultureInfo = string.Empty;
            ErrorLogging.LogInfo("Entered Role  Method Request: ModifierID=" + RoleID + ", LoggedInUserName=" + LoggedInUserName);
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = context.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        CultureInfo = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        // A RoleID of 0 is rejected before any role or permission query runs.
                        if (RoleID == 0)
                        {
                            _responses.Message = GenericHandler.GetResourceValue("RoleNotFound", CultureInfo);
                            _responses.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            _responses.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return _responses;
                        }
                        // A positive result from CheckRoleExits blocks deletion with the
                        // restriction message; this check runs on the RoleID alone, before
                        // ownership is confirmed.
                        int checkRole = CheckRoleExits(RoleID);
                        if (checkRole > 0)
                        {
                            _responses.Message = GenericHandler.GetResourceValue("roleristrictionmessage", CultureInfo);
                            _responses.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            _responses.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return _responses;
                        }
                        var UserId = objUserDetails.IsSubUser == true ? Convert.ToInt32(objUserDetails.Parent_UserId) : Convert.ToInt32(objUserDetails.UserId);
                        // The UserId != 0 condition means rows stored with UserId 0 are never
                        // matched, so they cannot be deleted through this method.
                        MobileRole Role = context.MobileRole.Where(x => x.RoleID == RoleID && x.UserId != 0 && x.UserId == UserId).FirstOrDefault();
                        if (Role == null)
                        {
                            _responses.Message = GenericHandler.GetResourceValue("RoleNotFound", CultureInfo);
                            _responses.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            _responses.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return _responses;
                        }
                        // The role row is kept and flagged both inactive and deleted; ModifiedBy
                        // and DeletedBy record the acting user's own UserId rather than the owner
                        // id.
                        Role.IsActive = false;
                        Role.IsDeleted = true;
                        Role.ModifiedBy = objUserDetails.UserId;
                        Role.ModifiedDate = DateTime.Now;
                        Role.DeletedBy = objUserDetails.UserId;
                        // The role change is committed before the permissions are touched, so an
                        // exception in the loop below leaves the role flagged as deleted while the
                        // response reports RoleNotDeleted.
                        context.SaveChanges();

                        // Only permission rows under the same owner and RoleID are removed, and
                        // these are physically deleted rather than flagged.
                        var RPerm = context.RolePermission.Where(x => x.RoleID == RoleID && x.UserId != 0 && x.UserId == UserId).ToList();
                        if (RPerm != null && RPerm.Count > 0)
                        {
                            foreach (var item in RPerm)
                            {
                                // Each permission row is marked Deleted and saved on its own, so a
                                // failure partway leaves the earlier rows removed and the later
                                // ones in place.
                                context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                context.SaveChanges();
                            }
                        }
                        _responses.Message = GenericHandler.GetResourceValue("RoleDeleted", CultureInfo);
                        _responses.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                        _responses.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        _responses.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        _responses.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        _responses.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures in the user lookup, the restriction check, the role update and
                // the permission deletes alike.
                _responses.Message = GenericHandler.GetResourceValue("RoleNotDeleted", CultureInfo);
                _responses.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                _responses.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // The serialized response is logged on every path that reaches the end; the early
            // returns inside the try block skip this log line.
            ErrorLogging.LogInfo("Entered Role delete Method Response:" + new JavaScriptSerializer().Serialize(_responses));
            return _responses;
        }
        #endregion
    }
}

/*
 * Handles soft deletion of labels and the add, update, list, fetch and soft deletion of modifier
 * groups for a merchant account. Each method opens its own MobileApp_Entities context and resolves
 * the caller with usp_MultipleMobileMerchantIdByEmailId from LoggedInUserName and ParentUserId.
 * When that row is a sub-user, the method acts for Parent_UserId, so records are created by and
 * matched against the parent account through CreatedBy. Results go into a response object's
 * Message, Status and StatusCode, with text localized by GenericHandler.GetResourceValue in the
 * language from GetUserLanguage. Each method catches exceptions, logs them through ErrorLogging
 * and returns a failed response; modifier group reads fill their modifier lists through
 * GetModifierListByModiferGroupID.
 */
using MobileApp.Model;
using MobileApp.DAL;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Label


        /// <summary>
        /// Soft-deletes one label: the row stays in MobileLabel and is flagged inactive and
        /// deleted, then echoed back in ResponseData. The lookup is scoped to the owning account,
        /// so an ID that exists but belongs to another account gives the same LabelNotFound result
        /// as an ID that does not exist.
        /// </summary>
        public LabelResponse DeleteLabel(LabelRequest labelRequest)
        {
            LabelResponse labelResponse = new LabelResponse();
            List<Label> labelResponseData = new List<Label>();
            // Stays empty until GetUserLanguage runs, so the invalid-user message, and any
            // exception raised before that call, are resolved with this initial value.
            string language = string.Empty;
            ErrorLogging.LogInfo("Entered Delete Label Method Request: LabelID=" + labelRequest.LabelID.ToString() + ", LoggedInUserName=" + labelRequest.LoggedInUserName);
            try
            {
                using (MobileApp_Entities objEntites = new MobileApp_Entities())
                {
                    // Only the first row the procedure returns is used; with no rows,
                    // FirstOrDefault yields null and the invalid-user branch runs.
                    usp_MultipleMobileMerchantIdByEmailId_Result userByEmail = objEntites.usp_MultipleMobileMerchantIdByEmailId(labelRequest.LoggedInUserName, labelRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userByEmail, null))
                    {
                        // Sub-users work on their parent's data. For example, a sub-user with
                        // UserId 12 and Parent_UserId 5 gets userID 5, so only labels with
                        // CreatedBy 5 can be found and changed, and ModifiedBy is recorded as 5.
                        int userID = userByEmail.IsSubUser == true ? Convert.ToInt32(userByEmail.Parent_UserId) : Convert.ToInt32(userByEmail.UserId);
                        // The language comes from the caller's own UserId and sub-user flag, not
                        // from the resolved owner id above.
                        language = GetUserLanguage(Convert.ToInt32(userByEmail.UserId), Convert.ToBoolean(userByEmail.IsSubUser));
                        // Matches both the ID and the owner. A label created by another account is
                        // treated as missing.
                        var label = objEntites.MobileLabel.Where(x => x.ID == labelRequest.LabelID && x.CreatedBy == userID).FirstOrDefault();
                        if (label == null)
                        {
                            labelResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("LabelNotFound", language);
                            labelResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                            labelResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // Both IsActive and IsDelete are set, and nothing is removed, so the
                            // row and its history stay in the table.
                            label.IsActive = false;
                            label.ModifiedBy = userID;
                            label.IsDelete = true;
                            label.ModifiedDate = DateTime.Now;
                            // The response below is built after the save, so it reports the values
                            // that were written, including the new ModifiedDate taken from local
                            // server time.
                            objEntites.SaveChanges();
                            // Echoes the deleted label with dates turned into strings by
                            // Convert.ToString, which uses the current culture's format. IsDelete
                            // is not part of this response shape.
                            labelResponseData.Add(new Label
                            {
                                ID = Convert.ToInt32(label.ID),
                                LabelName = label.LabelName,
                                IsActive = label.IsActive,
                                CreatedBy = label.CreatedBy,
                                CreatedDate = Convert.ToString(label.CreatedDate),
                                ModifiedDate = Convert.ToString(label.ModifiedDate),
                                ModifiedBy = label.ModifiedBy,
                                ColorCode = label.ColorCode,
                                OrderId = label.OrderId
                            });
                            labelResponse.ResponseData = labelResponseData;
                            labelResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("LabelDeleted", language);
                            labelResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                            labelResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        labelResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("invalidUser", language);
                        labelResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                        labelResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {

                // Any exception after the lookup ends here and gives LabelNotDeleted with a failed
                // status. The language is whatever had been resolved before the failure.
                labelResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("LabelNotDeleted", language);
                labelResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                labelResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Runs on every path, success or failure, and writes the whole response as JSON to the
            // info log.
            ErrorLogging.LogInfo("Entered Label Method Response:" + new JavaScriptSerializer().Serialize(labelResponse).ToString());
            return labelResponse;
        }

        #endregion
        #region Modifier
        #region AddModifierGroup
        /// <summary>
        /// Inserts a modifier group when ModifierGroupID is zero or negative, and otherwise updates
        /// the group with that ID owned by the resolved account. Both paths first reject a name
        /// already used by another active group of the same owner. In this method language is never
        /// assigned, so every resource lookup uses its initial value.
        /// </summary>
        public ModifierGroupResponse AddUpdateModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            List<ModifierGroup> modifierGroupResponseData = new List<ModifierGroup>();
            // Starts as a blank, unsaved entity. The insert path fills and saves it, and the
            // update path replaces it with the stored row. After either branch, the response entry
            // is built from whatever this holds.
            MobileModifierGroup modifierGroup = new MobileModifierGroup();
            string language = string.Empty;
            try
            {
                using (MobileApp_Entities objEntites = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result userByEmail = objEntites.usp_MultipleMobileMerchantIdByEmailId(modifierGroupRequest.LoggedInUserName, modifierGroupRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userByEmail, null))
                    {
                        int userID = userByEmail.IsSubUser == true ? Convert.ToInt32(userByEmail.Parent_UserId) : Convert.ToInt32(userByEmail.UserId);

                        // For example, an ID of 0 or -1 creates a new group, while 7 updates group
                        // 7.
                        if (modifierGroupRequest.ModifierGroupID <= 0)
                        {
                            // Compares names trimmed and lowercased on both sides, so " Sauces "
                            // clashes with "sauces". Only active groups of the same owner count,
                            // so the name of a deactivated group can be reused.
                            bool isExists = objEntites.MobileModifierGroup.Where(x => x.ModifierGroup.Trim().ToLower() == modifierGroupRequest.ModifierGroupName.Trim().ToLower() && x.CreatedBy == userID && x.IsActive == true && x.ID != modifierGroupRequest.ModifierGroupID).Any();

                            if (isExists)
                            {
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("MobileModifierExist", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                            }

                            else
                            {
                                // A new group starts active, with the owner as both creator and
                                // modifier and with both timestamps set to now. Minimum and
                                // Maximum are copied as given.
                                modifierGroup.ModifierGroup = modifierGroupRequest.ModifierGroupName;
                                modifierGroup.CreatedBy = userID;
                                modifierGroup.CreatedDate = DateTime.Now;
                                modifierGroup.IsActive = true;
                                modifierGroup.ModifiedDate = DateTime.Now;
                                modifierGroup.ModifiedBy = userID;
                                modifierGroup.Minimum = modifierGroupRequest.Minimum;
                                modifierGroup.Maximum = modifierGroupRequest.Maximum;
                                objEntites.MobileModifierGroup.Add(modifierGroup);
                                // Adds the row. The response built below reads its ID from this
                                // entity after the save.
                                objEntites.SaveChanges();
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModifierGroupAdded", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {

                            // Excluding the group's own ID means that keeping the name, or
                            // changing only its case or surrounding spaces, does not count as a
                            // duplicate.
                            bool isExists = objEntites.MobileModifierGroup.Where(x => x.ModifierGroup.Trim().ToLower() == modifierGroupRequest.ModifierGroupName.Trim().ToLower() && x.IsActive == true && x.CreatedBy == userID && x.ID != modifierGroupRequest.ModifierGroupID).Any();

                            if (isExists)
                            {
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("MobileModifierExist", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                            }

                            else
                            {
                                // Reloads the group, scoped to the owner. If nothing matches,
                                // modifierGroup becomes null and the assignment below throws. The
                                // catch then returns a failed status with no message.
                                modifierGroup = objEntites.MobileModifierGroup.Where(x => x.ID == modifierGroupRequest.ModifierGroupID && x.CreatedBy == userID).FirstOrDefault();
                                modifierGroup.ID = modifierGroup.ID;
                                modifierGroup.ModifierGroup = modifierGroupRequest.ModifierGroupName;
                                modifierGroup.ModifiedBy = userID;
                                modifierGroup.ModifiedDate = DateTime.Now;
                                // Unlike insert, an update takes IsActive from the request, so it
                                // can reactivate or deactivate a group. CreatedBy and CreatedDate
                                // are left untouched.
                                modifierGroup.IsActive = modifierGroupRequest.IsActive;
                                modifierGroup.Minimum = modifierGroupRequest.Minimum;
                                modifierGroup.Maximum = modifierGroupRequest.Maximum;
                                objEntites.SaveChanges();
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModifierGroupUpdated", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        if (modifierGroup != null)
                        {
                            // An ID of 0 marks an entity that was never saved, such as the blank
                            // one left when the name check fails. For it, the modifier lookup is
                            // skipped and modifiers stays null.
                            modifierGroupResponseData.Add(new ModifierGroup
                            {
                                id = Convert.ToInt32(modifierGroup.ID),
                                ModifierGroupName = modifierGroup.ModifierGroup,
                                CreatedBy = modifierGroup.CreatedBy,
                                CreatedDate = Convert.ToString(modifierGroup.CreatedDate),
                                ModifiedBy = modifierGroup.ModifiedBy,
                                ModifiedDate = Convert.ToString(modifierGroup.ModifiedDate),
                                IsActive = modifierGroup.IsActive,
                                Minimum = modifierGroup.Minimum,
                                Maximum = modifierGroup.Maximum,
                                modifiers = modifierGroup.ID == 0 ? null : this.GetModifierListByModiferGroupID(Convert.ToInt32(modifierGroup.ID))
                            });
                        }
                        // ResponseData is set whenever the user was resolved, including after a
                        // duplicate-name failure.
                        modifierGroupResponse.ResponseData = modifierGroupResponseData;
                    }
                    else
                    {
                        modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("invalidUser", language);
                        modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                        modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Status here comes from MessageLog.Failed rather than from a localized resource,
                // and Message is left unset.
                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return modifierGroupResponse;
        }
        #endregion
        #region GetModifierGroupList


        /// <summary>
        /// Lists the owner's modifier groups whose name contains ModifierGroupName. When
        /// StartDateTime is given, it returns only groups modified at or after that time. Neither
        /// branch filters on IsActive, so deactivated groups are listed with IsActive false.
        /// </summary>
        public ModifierGroupResponse GetModifierGroupList(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            string language = string.Empty;

            try
            {
                using (MobileApp_Entities objEntites = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result userByEmail = objEntites.usp_MultipleMobileMerchantIdByEmailId(modifierGroupRequest.LoggedInUserName, modifierGroupRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userByEmail, null))
                    {
                        int userId;
                        language = GetUserLanguage(Convert.ToInt32(userByEmail.UserId), Convert.ToBoolean(userByEmail.IsSubUser));

                        userId = userByEmail.IsSubUser == true ? Convert.ToInt32(userByEmail.Parent_UserId) : Convert.ToInt32(userByEmail.UserId);
                        // A default DateTime is DateTime.MinValue. It stays that way when no
                        // StartDateTime is supplied and selects the unfiltered branch below.
                        DateTime dateStart = new DateTime();
                        if (!string.IsNullOrEmpty(modifierGroupRequest.StartDateTime))
                        {
                            // Convert.ToDateTime parses with the current culture. Text it cannot
                            // parse throws, and the catch turns that into a failed ModuleNotFound
                            // response.
                            dateStart = Convert.ToDateTime(modifierGroupRequest.StartDateTime);
                        }
                        // Equal to DateTime.MinValue, which means no start date was given or the
                        // given one was that minimum. In both cases no modified-date filter is
                        // applied.
                        if (dateStart == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // Contains is a substring match on the stored name; for example, the
                            // request name "Sauce" also returns a group named "Extra Sauces".
                            List<MobileModifierGroup> modifierGroup = objEntites.MobileModifierGroup.Where(x => x.CreatedBy == userId && x.ModifierGroup.Contains(modifierGroupRequest.ModifierGroupName)).ToList();
                            // ToList never yields null, so the count decides. An empty result
                            // returns ModuleNotFound at once, and the using block still disposes
                            // the context.
                            if (modifierGroup != null && modifierGroup.Count > 0)
                            {
                                // Select is lazy: this projection runs inside ToList below,
                                // calling GetModifierListByModiferGroupID once for each group.
                                // Null Minimum or Maximum values are reported as 0.
                                var results = modifierGroup.Select(obj =>
                                {
                                    return new ModifierGroup
                                    {
                                        id = Convert.ToInt32(obj.ID),
                                        ModifierGroupName = obj.ModifierGroup,
                                        IsActive = obj.IsActive,
                                        CreatedBy = obj.CreatedBy,
                                        CreatedDate = Convert.ToString(obj.CreatedDate),
                                        ModifiedBy = obj.ModifiedBy,
                                        ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                        Maximum = obj.Maximum == null ? 0 : obj.Maximum,
                                        Minimum = obj.Minimum == null ? 0 : obj.Minimum,
                                        modifiers = obj.ID == 0 ? null : this.GetModifierListByModiferGroupID(Convert.ToInt32(obj.ID))
                                    };
                                });
                                modifierGroupResponse.ResponseData = results.ToList();
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {

                                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModuleNotFound", language);
                                return modifierGroupResponse;
                            }
                        }
                        else
                        {
                            // Same owner and name filters as above, plus ModifiedDate at or after
                            // the parsed start, so a client can fetch only groups changed since
                            // that time.
                            List<MobileModifierGroup> modifierGroup = objEntites.MobileModifierGroup.Where(x => x.ModifiedDate >= dateStart && x.CreatedBy == userId && x.ModifierGroup.Contains(modifierGroupRequest.ModifierGroupName)).ToList();
                            if (modifierGroup != null && modifierGroup.Count > 0)
                            {
                                // This projection differs from the unfiltered one: it passes
                                // Minimum and Maximum through even when null, and it leaves
                                // modifiers unset.
                                var results = modifierGroup.Select(obj =>
                                {
                                    return new ModifierGroup
                                    {
                                        id = Convert.ToInt32(obj.ID),
                                        ModifierGroupName = obj.ModifierGroup,
                                        IsActive = obj.IsActive,
                                        CreatedBy = obj.CreatedBy,
                                        CreatedDate = Convert.ToString(obj.CreatedDate),
                                        ModifiedBy = obj.ModifiedBy,
                                        ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                        Maximum = obj.Maximum,
                                        Minimum = obj.Minimum
                                    };
                                });
                                modifierGroupResponse.ResponseData = results.ToList();
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {

                                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModuleNotFound", language);
                                return modifierGroupResponse;
                            }
                        }
                    }
                    else
                    {
                        // The language has not been resolved on this path, so the initial value is
                        // used.
                        modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("invalidUser", language);
                        modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                        modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including a bad StartDateTime, is reported with the
                // ModuleNotFound message.
                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModuleNotFound", language);
                ErrorLogging.LogError(ex);
            }
            return modifierGroupResponse;
        }
        #endregion
        #region GetModifierGroup


        /// <summary>
        /// Returns one group by ID, scoped to the owner, as a list in ResponseData with its
        /// modifiers attached. The group is returned whether it is active or not.
        /// </summary>
        public ModifierGroupResponse GetModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            string language = string.Empty;

            try
            {
                using (MobileApp_Entities objEntites = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result userByEmail = objEntites.usp_MultipleMobileMerchantIdByEmailId(modifierGroupRequest.LoggedInUserName, modifierGroupRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userByEmail, null))
                    {

                        language = GetUserLanguage(Convert.ToInt32(userByEmail.UserId), Convert.ToBoolean(userByEmail.IsSubUser));
                        // As in the other methods, a sub-user reads groups owned by its parent
                        // account.
                        int userID = userByEmail.IsSubUser == true ? Convert.ToInt32(userByEmail.Parent_UserId) : Convert.ToInt32(userByEmail.UserId);

                        var modifierGroup = objEntites.MobileModifierGroup.Where(x => x.ID == modifierGroupRequest.ModifierGroupID && x.CreatedBy == userID).ToList();
                        // An ID that does not exist, or that belongs to another owner, leaves the
                        // list empty and leads to the failed branch.
                        if (modifierGroup != null && modifierGroup.Count > 0)
                        {
                            // Null Minimum or Maximum values become 0, and the modifier list is
                            // fetched for each stored group. The projection runs inside the ToList
                            // call that follows.
                            var results = modifierGroup.Select(obj =>
                            {
                                return new ModifierGroup
                                {
                                    id = Convert.ToInt32(obj.ID),
                                    ModifierGroupName = obj.ModifierGroup,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    Maximum = obj.Maximum == null ? 0 : obj.Maximum,
                                    Minimum = obj.Minimum == null ? 0 : obj.Minimum,
                                    modifiers = obj.ID == 0 ? null : this.GetModifierListByModiferGroupID(Convert.ToInt32(obj.ID))
                                };
                            });
                            modifierGroupResponse.ResponseData = results.ToList();
                            modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                            modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                            modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // Returns early with ModuleNotFound. The using block still disposes
                            // the context.
                            modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                            modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                            modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModuleNotFound", language);
                            return modifierGroupResponse;
                        }
                    }
                    else
                    {
                        // No language is available before the user is resolved, so these messages
                        // use the initial value.
                        modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("invalidUser", language);
                        modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                        modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup or projection, including one from the modifier list
                // call, gives a failed ModuleNotFound response.
                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModuleNotFound", language);
                ErrorLogging.LogError(ex);
            }
            return modifierGroupResponse;
        }
        #endregion
        #region DeleteModifierGroup


        /// <summary>
        /// Soft-deletes a modifier group by clearing IsActive only. Unlike labels, no delete flag
        /// is set, so GetModifierGroupList and GetModifierGroup still return the group, now
        /// inactive. The deleted group is echoed back without its modifiers.
        /// </summary>
        public ModifierGroupResponse DeleteModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();
            List<ModifierGroup> modifierGroupResponseData = new List<ModifierGroup>();
            string language = string.Empty;
            ErrorLogging.LogInfo("Entered Detete Modifier Group Method Request: ModifierGroupID=" + modifierGroupRequest.ModifierGroupID.ToString() + ", LoggedInUserName=" + modifierGroupRequest.LoggedInUserName);
            try
            {
                using (MobileApp_Entities objEntites = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result userByEmail = objEntites.usp_MultipleMobileMerchantIdByEmailId(modifierGroupRequest.LoggedInUserName, modifierGroupRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userByEmail, null))
                    {
                        // The owner id is the parent for sub-users, so a sub-user can deactivate
                        // its parent's groups.
                        int userID = userByEmail.IsSubUser == true ? Convert.ToInt32(userByEmail.Parent_UserId) : Convert.ToInt32(userByEmail.UserId);
                        language = GetUserLanguage(Convert.ToInt32(userByEmail.UserId), Convert.ToBoolean(userByEmail.IsSubUser));
                        // Scoped by owner: another account's group ID is reported as
                        // ModifierGroupNotFound.
                        var modifierGroup = objEntites.MobileModifierGroup.Where(x => x.ID == modifierGroupRequest.ModifierGroupID && x.CreatedBy == userID).FirstOrDefault();
                        if (modifierGroup == null)
                        {
                            modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModifierGroupNotFound", language);
                            modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                            modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // Once inactive, the group no longer counts in the duplicate-name
                            // check of AddUpdateModifierGroup, so its name becomes free for a new
                            // group.
                            modifierGroup.IsActive = false;
                            modifierGroup.ModifiedBy = userID;
                            modifierGroup.ModifiedDate = DateTime.Now;
                            // Saved before the response entry is built, so the entry shows
                            // IsActive false and the new ModifiedBy and ModifiedDate.
                            objEntites.SaveChanges();
                            modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModifierGroupDeleted", language);
                            modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Success", language);
                            modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                            // Only the group's own fields are returned. The modifiers list is not
                            // loaded for a deleted group.
                            modifierGroupResponseData.Add(new ModifierGroup
                            {
                                id = Convert.ToInt32(modifierGroup.ID),
                                ModifierGroupName = modifierGroup.ModifierGroup,
                                CreatedBy = modifierGroup.CreatedBy,
                                CreatedDate = Convert.ToString(modifierGroup.CreatedDate),
                                ModifiedBy = modifierGroup.ModifiedBy,
                                ModifiedDate = Convert.ToString(modifierGroup.ModifiedDate),
                                IsActive = modifierGroup.IsActive,
                                Minimum = modifierGroup.Minimum,
                                Maximum = modifierGroup.Maximum,
                            });
                            modifierGroupResponse.ResponseData = modifierGroupResponseData;
                        }
                    }
                    else
                    {
                        modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("invalidUser", language);
                        modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                        modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is reported as ModifierGroupNotFound, whatever the actual cause,
                // and is then logged.
                modifierGroupResponse.Message = MobileApp.Utility.GenericHandler.GetResourceValue("ModifierGroupNotFound", language);
                modifierGroupResponse.Status = MobileApp.Utility.GenericHandler.GetResourceValue("Failed", language);
                modifierGroupResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Runs on every path and writes the whole response as JSON to the info log.
            ErrorLogging.LogInfo("Entered Category Method Response:" + new JavaScriptSerializer().Serialize(modifierGroupResponse).ToString());
            return modifierGroupResponse;
        }
        #endregion
        #endregion
    }
}

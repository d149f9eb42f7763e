/*
 * Data-access methods for the mobile merchant app read and update per-merchant settings: tip
 * handling, invoice feedback, combined configuration, syncing, language and transaction
 * permissions. Most of them open their own MobileApp_Entities context and resolve the caller with
 * usp_MultipleMobileMerchantIdByEmailId from the login name and parent user id. A sub-user is
 * mapped to its parent's id wherever merchant-level data is read or written. Results go into a
 * response object whose Status and Message are localized resource strings, and any exception is
 * logged and turned into a failed status code. Helpers at the end build random digit strings,
 * word-based random passwords and uppercase MD5 hex digests.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Entity.Core.Objects;
using Newtonsoft.Json;
using System.IO;
using System.Data.SqlClient;
using System.Configuration;
using System.Security.Cryptography;
using System.Globalization;
using System.Threading;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region SaveTipConfiguration
        /// <summary>
        /// Reads or updates tip settings through usp_MobileTipProcessing, passing the request's
        /// collect, rounded and update flags with the resolved ids. A sub-user 57 whose parent is
        /// 12 sends realUserId 12 and subUserId 57. Merchant 12 sends realUserId 12 and subUserId
        /// 0. The first returned row becomes ResponseData.
        /// </summary>
        public TipProcessingResponse TipProcessing(TipProcessingRequest tipProcessingRequest)
        {
            TipProcessingResponse tipProcessingResponse = new TipProcessingResponse();
            // Starts empty so that the catch block can still localize its strings when the failure
            // happens before the language is known.
            string strLanguage = string.Empty;
            try
            {
                using (MobileApp_Entities objMobileApp_Entity = new MobileApp_Entities())
                {
                    var objUserDetails = objMobileApp_Entity.usp_MultipleMobileMerchantIdByEmailId(tipProcessingRequest.LoggedInUserName, tipProcessingRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        strLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }
                    int realUserId;
                    // A sub-user's tip settings belong to its parent, so the parent id is used as
                    // the merchant-level id; GetValueOrDefault turns a null id into 0.
                    if (Convert.ToBoolean(objUserDetails.IsSubUser) == true)
                    {
                        realUserId = objUserDetails.Parent_UserId.GetValueOrDefault();
                    }
                    else
                    {
                        realUserId = objUserDetails.UserId.GetValueOrDefault();
                    }
                    // For a non-sub-user 0 is sent rather than null.
                    int? subUserId;
                    if (Convert.ToBoolean(objUserDetails.IsSubUser) == true)
                    {
                        subUserId = objUserDetails.UserId.GetValueOrDefault();
                    }
                    else
                    {
                        subUserId = 0;
                    }
                    // realUserId goes in as both the fifth and the last argument of the procedure.
                    var tipProcessingOperation = objMobileApp_Entity.usp_MobileTipProcessing(tipProcessingRequest.LoggedInUserName, tipProcessingRequest.IsCollectTip, tipProcessingRequest.IsRoundedTip, tipProcessingRequest.IsUpdateTip, realUserId, subUserId, realUserId).FirstOrDefault();
                    // When the procedure returns no row, ResponseData stays unset, yet the status
                    // below still reports success.
                    if (tipProcessingOperation != null)
                    {
                        TipResponseDetail objTipResponseDetail = new TipResponseDetail();
                        objTipResponseDetail.IsCollectTip = tipProcessingOperation.IsCollectTips;
                        objTipResponseDetail.IsRoundedTip = tipProcessingOperation.IsRoundedTip;
                        objTipResponseDetail.IsSyncing = tipProcessingOperation.IsSyncing;
                        tipProcessingResponse.ResponseData = objTipResponseDetail;
                    }

                    tipProcessingResponse.Status = GenericHandler.GetResourceValue("Success", strLanguage);
                    tipProcessingResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                // The message uses the "TipConfiguration" resource, in whatever language was
                // resolved before the exception, or an empty language code if none was.
                tipProcessingResponse.Message = GenericHandler.GetResourceValue("TipConfiguration", strLanguage);
                tipProcessingResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                tipProcessingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return tipProcessingResponse;
        }
        #endregion SaveTipConfiguration

        #region EnableInvoiceFeedback
        /// <summary>
        /// Reads or updates the invoice-number and feedback flags through usp_MobileEnableFeedback,
        /// depending on the request's IsUpdate. It returns the first resulting row with its syncing
        /// flag.
        /// </summary>
        public EnableFeedbackResponse EnableFeedback(EnableInvoiceFeedbackRequest enableFeedbackRequest)
        {
            EnableFeedbackResponse enableFeedbackResponse = new EnableFeedbackResponse();
            string strLanguage = string.Empty;
            try
            {
                using (MobileApp_Entities objMobileApp_Entity = new MobileApp_Entities())
                {
                    var objUserDetails = objMobileApp_Entity.usp_MultipleMobileMerchantIdByEmailId(enableFeedbackRequest.LoggedInUserName, enableFeedbackRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        strLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }

                    // The rows are projected and materialized before the first one is taken. An
                    // empty result leaves ResponseData null while Status is still Success.
                    List<EnableFeedbackResponseData> lstEnableFeedback = objMobileApp_Entity.usp_MobileEnableFeedback(enableFeedbackRequest.LoggedInUserName, enableFeedbackRequest.IsEnableInvoiceNumber, enableFeedbackRequest.IsEnableFeedback, enableFeedbackRequest.IsUpdate).Select(x => new EnableFeedbackResponseData() { IsEnableFeedback = x.IsEnableFeedback, IsEnableInvoiceNumber = x.IsEnableInvoiceNumber, IsSyncing = x.IsSyncing }).ToList();
                    enableFeedbackResponse.ResponseData = lstEnableFeedback.FirstOrDefault();

                    enableFeedbackResponse.Status = GenericHandler.GetResourceValue("Success", strLanguage);
                    enableFeedbackResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                // Failure text comes from the "FeedbackConfiguration" resource.
                enableFeedbackResponse.Message = GenericHandler.GetResourceValue("FeedbackConfiguration", strLanguage);
                enableFeedbackResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                enableFeedbackResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return enableFeedbackResponse;
        }
        #endregion EnableInvoiceFeedback

        #region ConfigurationSetting
        /// <summary>
        /// Builds one configuration snapshot for the app. It combines the configuration row from
        /// usp_MobileConfigurationByEmail with several other sources: the failed ACH invoice count,
        /// the retail flag, cash-discount values, tip adjustment, order configuration, stock-alert
        /// notification, time zone and merchant signature status. An unknown login returns a failed
        /// response straight away. Any exception gives the same failed message,
        /// "ErrorIntoConfigurationSetting".
        /// </summary>
        public ConfigurationSettingResponse ConfigurationSetting(ConfigurationSettingRequest configurationRequest)
        {
            ConfigurationSettingResponse configurationSettingResponse = new ConfigurationSettingResponse();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            BusinessDetail businessDetails = new BusinessDetail();
            OrderConfiguration orderConfiguration = new OrderConfiguration();
            string strLanguage = string.Empty;
            // Locals filled in the lookup steps below and copied into the projection at the end;
            // they keep these defaults when a step does not set them.
            int achFailedCount = 0;
            int userId = 0;
            string TimeZoneData = string.Empty;
            GetCashDiscount getCashDiscount = new GetCashDiscount();
            try
            {
                using (MobileApp_Entities objMobileApp = new MobileApp_Entities())
                {
                    var objUserDetails = objMobileApp.usp_MultipleMobileMerchantIdByEmailId(configurationRequest.LoggedInUserName, configurationRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        strLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        // Counts the rows for the resolved user's own id and sub-user flag, not
                        // the parent id used for the later lookups.
                        achFailedCount = objMobileApp.usp_GetMobileFailedInvoiceDetails(objUserDetails.UserId, objUserDetails.IsSubUser).ToList().Count;
                        // Every merchant-level lookup below is keyed by userId, which is the
                        // parent id for a sub-user.
                        if (Convert.ToBoolean(objUserDetails.IsSubUser) == true)
                        {
                            userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = objUserDetails.UserId.GetValueOrDefault();
                        }
                        // The retail flag is written back onto the request so that the projection
                        // can copy it into IsRetail.
                        configurationRequest.IsRetail = CheckIsRetail(userId, objMobileApp);
                        getCashDiscount = GetCashDiscountDetails(userId, objMobileApp);
                        var tipDetails = objMobileApp.TipAdjustment.Where(x => x.UserId == userId).FirstOrDefault();
                        // Tip adjustment and order configuration are each the first row for the
                        // merchant-level id.
                        orderConfiguration = objMobileApp.OrderConfiguration.Where(x => x.UserID == userId).FirstOrDefault();

                        // The request's IsStockAlertEOD is passed to usp_GetUserNotification, and
                        // the returned row's value is applied further down.
                        var stockAlertConfiguration = objMobileApp.usp_GetUserNotification(userId, configurationRequest.IsStockAlertEOD).FirstOrDefault();

                        merchantBasicInformation = objMobileApp.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                        // Business details are found through the merchant record's ID, not through
                        // userId.
                        businessDetails = objMobileApp.BusinessDetail.Where(x => x.MerchantId == merchantBasicInformation.ID).FirstOrDefault();
                        if (businessDetails != null)
                        {
                            // A blank stored zone name falls back to "Mountain Standard Time" for
                            // US-based merchants and "Atlantic Standard Time" otherwise. When
                            // there is no BusinessDetail row, TimeZone is sent as an empty string.
                            if (string.IsNullOrEmpty(businessDetails.TimeZoneName))
                            {
                                if(merchantBasicInformation.IsUSBased)
                                {
                                    TimeZoneData = "Mountain Standard Time";
                                }
                                else
                                {
                                    TimeZoneData = "Atlantic Standard Time";
                                }
                            }
                            else
                            {
                                TimeZoneData = businessDetails.TimeZoneName;
                            }
                        }
                        // Merges the configuration row with the values gathered above: tip presets
                        // and names, cash discount, ACH count, time zone, retail flag and
                        // order-printing options. Only the first projected row is kept.
                        configurationSettingResponse.ResponseData = objMobileApp.usp_MobileConfigurationByEmail(configurationRequest.LoggedInUserName, configurationRequest.ParentUserId).Select(x => new ConfigurationSettingResponseData() { IsCollectTip = Convert.ToBoolean(x.IsCollectTips), IsRoundedTip = x.IsRoundedTip, IsEnableFeedback = x.IsEnableFeedback, IsEnableInvoiceNumber = x.IsEnableInvoiceNumber, IsSyncing = x.IsSyncing, CountryCode = x.CountryCode, AchFailedCount = achFailedCount, DiscountOnCash = getCashDiscount.DiscountOnCash, IsDiscountApply = getCashDiscount.ISDiscountApply, IsReducedStateTax = x.IsReducedStateTax, ActualDiscount = getCashDiscount.ActualDiscount, IsAutoHost = x.IsAutoHostTrue.GetValueOrDefault(), AutoHostTime = x.AutoHostTime, MerchantId = tipDetails.MerchantId, Tip1 = Convert.ToInt32(tipDetails.Tip1), Tip2 = Convert.ToInt32(tipDetails.Tip2), Tip3 = Convert.ToInt32(tipDetails.Tip3), IsAllowTip = tipDetails.IsAllowTip, TipEntry = tipDetails.TipEntry, TipName1 = tipDetails.TipName1, TipName2 = tipDetails.TipName2, TipName3 = tipDetails.TipName3, TipOn = tipDetails.TipOn, IsTipActive = tipDetails.IsTipActive, IsTipSuggestion = tipDetails.IsTipSuggestion, Tip1Active = tipDetails.Tip1Active, Tip2Active = tipDetails.Tip2Active, Tip3Active = tipDetails.Tip3Active, TimeZone = TimeZoneData, LoggedInUserName = configurationRequest.LoggedInUserName, IsRetail = configurationRequest.IsRetail, FireOrdersUponSavingAnOrder = orderConfiguration.FireOrdersUponSavingAnOrder, OrderConfigurationID = orderConfiguration.OrderConfigurationID, PrintAllItem = orderConfiguration.PrintAllItem, PrintOnlyNewItem = orderConfiguration.PrintOnlyNewItem, PrintOrderOnPayment = orderConfiguration.PrintOrderOnPayment }).FirstOrDefault();
                        // The comparison ignores case, so "us" or "US" is reported as "USA"; any
                        // other code passes through unchanged.
                        if (configurationSettingResponse.ResponseData.CountryCode.ToLower().Equals("us"))
                        {
                            configurationSettingResponse.ResponseData.CountryCode = "USA";
                        }
                        // IsStockAlertEOD is only overwritten when the notification procedure
                        // returned a row.
                        if (stockAlertConfiguration != null)
                        {
                            configurationSettingResponse.ResponseData.IsStockAlertEOD = stockAlertConfiguration.IsStockAlertEOD;
                        }
                        if (tipDetails != null)
                        {
                            // The country check is a lowercase substring match on "us". In that
                            // branch Tiponsubtoatal always ends up true. Otherwise the stored
                            // value is kept, so a stored true stays true and a stored false stays
                            // false.
                            if (merchantBasicInformation.Country.ToLower().Contains("us"))
                            {
                                if (tipDetails.TipOnSubtoatal)
                                {
                                    configurationSettingResponse.ResponseData.Tiponsubtoatal = tipDetails.TipOnSubtoatal;
                                }
                                else
                                {
                                    configurationSettingResponse.ResponseData.Tiponsubtoatal = true;
                                }
                            }
                            else
                            {
                                if (tipDetails.TipOnSubtoatal)
                                {
                                    configurationSettingResponse.ResponseData.Tiponsubtoatal = tipDetails.TipOnSubtoatal;
                                }
                                else
                                {
                                    configurationSettingResponse.ResponseData.Tiponsubtoatal = false;
                                }
                            }
                        }
                        // Signature fields are copied only when there is response data and
                        // GetMerchantSignatureStatus returned a record for the merchant-level id.
                        if (configurationSettingResponse.ResponseData != null)
                        {
                            var signatureStatus = GetMerchantSignatureStatus(objMobileApp, userId);
                            if (signatureStatus != null)
                            {
                                configurationSettingResponse.ResponseData.IsSignatureScreenDisplay = signatureStatus.IsSignatureScreenDisplay;
                                configurationSettingResponse.ResponseData.IsMerchantSignatureSet = signatureStatus.IsMerchantSignatureSet;
                                configurationSettingResponse.ResponseData.MerchantSignatureStatusId = signatureStatus.MerchantSignatureStatusId;
                            }
                        }
                        // Message and Status both carry the localized "Success" text.
                        configurationSettingResponse.Message = GenericHandler.GetResourceValue("Success", strLanguage);
                        configurationSettingResponse.Status = GenericHandler.GetResourceValue("Success", strLanguage);
                        configurationSettingResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // The user was not found, so strLanguage is still empty for these lookups,
                        // and the method returns before the final return.
                        configurationSettingResponse.Message = GenericHandler.GetResourceValue("ErrorIntoConfigurationSetting", strLanguage);
                        configurationSettingResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                        configurationSettingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return configurationSettingResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                configurationSettingResponse.Message = GenericHandler.GetResourceValue("ErrorIntoConfigurationSetting", strLanguage);
                configurationSettingResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                configurationSettingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return configurationSettingResponse;
        }
        #endregion ConfigurationSetting

        #region UpdateSyncingConfiguration
        /// <summary>
        /// Reads or updates the syncing flag through usp_MobileSyncingDetail. Unlike the other
        /// methods, the language defaults to "eng" until the user is resolved. If the user is not
        /// found, the response fails with the "IsSyncingNotSet" message.
        /// </summary>
        public SyncingResponse SyncingProcess(SyncingRequest syncingRequest)
        {
            SyncingResponse syncingResponse = new SyncingResponse();
            string strLanguage = "eng";
            try
            {
                using (MobileApp_Entities objMobileAppEntites = new MobileApp_Entities())
                {
                    var objUserDetails = objMobileAppEntites.usp_MultipleMobileMerchantIdByEmailId(syncingRequest.LoggedInUserName, syncingRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        strLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        // Each returned value is cast to bool to form one response item; only the
                        // first is used.
                        List<SyncingResponseData> lstSyncingConfiguration = objMobileAppEntites.usp_MobileSyncingDetail(syncingRequest.LoggedInUserName, syncingRequest.IsSyncing, syncingRequest.IsUpdate).Select(x => new SyncingResponseData() { IsSyncing = (bool)x }).ToList();

                        syncingResponse.ResponseData = lstSyncingConfiguration.FirstOrDefault();
                        // Tax propagation runs only when syncing is being switched on (IsSyncing
                        // and IsUpdate both true). A read, or a switch-off, changes no taxes.
                        if (syncingRequest.IsSyncing == true && syncingRequest.IsUpdate == true)
                        {
                            // Sub-user taxes are removed through the delete procedure first, and
                            // then the merchant's own taxes are copied to each sub-user below.
                            objMobileAppEntites.usp_DeleteMobileSubUserTaxesAfteSyncing(objUserDetails.UserId);
                            var userid = Convert.ToInt32(objUserDetails.UserId);
                            // Only taxes with IsSubUser false, the merchant's own, are copied.
                            List<MobileTaxDetails> lstTaxDetails = objMobileAppEntites.MobileTaxDetails.Where(x => x.UserId == userid && x.IsSubUser == false).ToList();
                            // Target sub-users must be active and not deleted and must have the
                            // resolved user as parent.
                            List<MobileUserDetails> lstSubUserDetails = objMobileAppEntites.MobileUserDetails.Where(x => x.Parent_UserId == objUserDetails.UserId && x.IsActive == true && x.IsDeleted == false).ToList();
                            // One procedure call runs per tax and sub-user pair: 3 taxes and 4
                            // active sub-users give 12 calls to usp_AddAdminTaxintoSubuser.
                            foreach (var taxDetails in lstTaxDetails)
                            {
                                foreach (var subUserDetails in lstSubUserDetails)
                                {
                                    objMobileAppEntites.usp_AddAdminTaxintoSubuser(taxDetails.Name, taxDetails.Rate, taxDetails.CountryCode, subUserDetails.SubUserId, true, true, true);
                                }
                            }
                        }
                        syncingResponse.Status = GenericHandler.GetResourceValue("Success", strLanguage);
                        syncingResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        syncingResponse.Message = GenericHandler.GetResourceValue("IsSyncingNotSet", strLanguage);
                        syncingResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                        syncingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                syncingResponse.Message = GenericHandler.GetResourceValue("IsSyncingNotSet", strLanguage);
                syncingResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                syncingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return syncingResponse;
        }
        #endregion UpdateSyncingConfiguration

        #region UpdateLanguage
        /// <summary>
        /// Stores the user's language and echoes it back in the app's own codes. A sub-user is
        /// found in MobileUserDetails by email (ignoring case), active and not-deleted status and
        /// parent id. A merchant is found through usp_MultipleMobileMerchantIdByEmailId and then
        /// MerchantBasicInformation. The change is persisted by the single SaveChanges call.
        /// </summary>
        public UpdateLanguageResponse UpdateLanguage(string LoggedInUserName, string Language, bool IsSubUser, int ParentUserId)
        {
            UpdateLanguageResponse updateLanguageResponse = new UpdateLanguageResponse();
            UpdateLanguageResponseData responseObj = new UpdateLanguageResponseData();
            MerchantBasicInformation merchantInformation = new MerchantBasicInformation();
            try
            {
                using (MobileApp_Entities objEntities = new MobileApp_Entities())
                {
                    // The input is normalized before any lookup. "mx" in any case is stored as
                    // "ES" and every other value as "EN". All resource lookups that follow, the
                    // catch block's included, use the normalized code.
                    if (Language.ToLower() == "mx")
                    {
                        Language = "ES";
                    }
                    else
                    {
                        Language = "EN";
                    }
                    if (IsSubUser)
                    {
                        // The email comparison lowercases both sides, so a login differing only in
                        // case still matches.
                        MobileUserDetails subUserInformation = objEntities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(LoggedInUserName.ToLower()) && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == ParentUserId).FirstOrDefault();
                        if (!object.Equals(subUserInformation, null))
                        {
                            // The change is made on the tracked entity and written by SaveChanges
                            // below.
                            subUserInformation.U_Language = Language;
                            updateLanguageResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                            updateLanguageResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            updateLanguageResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                            updateLanguageResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            updateLanguageResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // The merchant branch takes UserId from the first row the procedure
                        // returns.
                        int userId = Convert.ToInt32(objEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault().UserId);
                        merchantInformation = objEntities.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                        if (!object.Equals(merchantInformation, null))
                        {
                            merchantInformation.Language = Language;
                            updateLanguageResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                            updateLanguageResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            updateLanguageResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                            updateLanguageResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            updateLanguageResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    // Runs in both branches. When no user was found, no tracked entity has
                    // changed.
                    objEntities.SaveChanges();
                    // responseObj is attached before its Language is set; it is the same object,
                    // so the value set next is what the caller receives. It is filled even when
                    // the user was not found.
                    updateLanguageResponse.ResponseData = responseObj;
                    // Maps the stored code back for the app: "ES" becomes "MX" and "EN" becomes
                    // "USA". An input of "fr" is stored as "EN" and answered as "USA".
                    if (Language.ToLower() == "es")
                    {
                        responseObj.Language = "MX";
                    }
                    else
                    {
                        responseObj.Language = "USA";
                    }
                }
            }
            catch (Exception ex)
            {
                updateLanguageResponse.Message = GenericHandler.GetResourceValue("languageNotUpdated", Language);
                updateLanguageResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                updateLanguageResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return updateLanguageResponse;
        }
        #endregion UpdateLanguage

        #region GetMerchantTransactionPermission
        /// <summary>
        /// Returns the transaction limits and card permissions for a merchant and terminal from
        /// usp_GetUserPermission. Sub-users are resolved to their parent's id. strLanguage is never
        /// assigned here, so every resource lookup uses an empty language code.
        /// </summary>
        public UserPermissionResponse MerchantTransactionPermission(UserPermissionRequest objUserPermissionRequest)
        {
            UserPermissionResponse userPermissionResponse = new UserPermissionResponse();
            UserPermissionResponseData objUserPermissionResponse = new UserPermissionResponseData();
            // Stays 0 when the login name is empty or no matching user is found, and 0 is then
            // passed to the procedure.
            int userId = 0;

            string strLanguage = string.Empty;
            try
            {
                using (MobileApp_Entities objMobileApp = new MobileApp_Entities())
                {
                    if (!string.IsNullOrEmpty(objUserPermissionRequest.LoggedInUserName))
                    {
                        var objUserDetails = objMobileApp.usp_MultipleMobileMerchantIdByEmailId(objUserPermissionRequest.LoggedInUserName, objUserPermissionRequest.ParentUserId).FirstOrDefault();
                        if (!object.Equals(objUserDetails, null))
                        {
                            if (Convert.ToBoolean(objUserDetails.IsSubUser))
                            {
                                userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                            }
                            else
                            {
                                userId = Convert.ToInt32(objUserDetails.UserId);
                            }
                        }
                    }

                    // A null Type is sent as "Retail"; only the first permission row is used.
                    var objMerchantPermissions = objMobileApp.usp_GetUserPermission(objUserPermissionRequest.MerchantId, userId, objUserPermissionRequest.TerminalId, objUserPermissionRequest.Type == null ? "Retail" : objUserPermissionRequest.Type).FirstOrDefault();

                    // Nullable amounts are converted to double here, while VMDMaxAmount is taken
                    // from the same MaxAmount value and converted to decimal.
                    objUserPermissionResponse = new UserPermissionResponseData()
                    {
                        CardType = objMerchantPermissions.CardType,
                        IsBelviriaGo = objMerchantPermissions.IsBelviriaGo,
                        MaxAmount = Convert.ToDouble(objMerchantPermissions.MaxAmount),
                        Merchantid = objMerchantPermissions.Merchantid,
                        ACHMaxAmount = Convert.ToDouble(objMerchantPermissions.ACHMaxAmount),
                        Discount = Convert.ToDouble(objMerchantPermissions.Discount),
                        ELVIBEXOptblueMaxAmount = objMerchantPermissions.ELVIBEXOptblueMaxAmount,
                        PinDebitMaxAmount = objMerchantPermissions.PinDebitMaxAmount,
                        VMDMaxAmount = Convert.ToDecimal(objMerchantPermissions.MaxAmount),
                        ACHCreditMaxAmount = objMerchantPermissions.ACHCreditMaxAmount,
                        PushToCardMaxAmount = objMerchantPermissions.PushToCardMaxAmount,
                        TerminalId = objMerchantPermissions.TerminalId
                    };
                }

                userPermissionResponse.ResponseData = objUserPermissionResponse;
                userPermissionResponse.Status = GenericHandler.GetResourceValue("Success", strLanguage);
                userPermissionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                userPermissionResponse.Message = GenericHandler.GetResourceValue("MerchantTransactionPremission", strLanguage);
                userPermissionResponse.Status = GenericHandler.GetResourceValue("Failed", strLanguage);
                userPermissionResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return userPermissionResponse;
        }
        #endregion GetMerchantTransactionPermission

        #region Private Method
        /// <summary>
        /// Draws four cryptographic random bytes and reads them as a uint. Taking the value modulo
        /// 1,000,000 gives 0 to 999,999, and the first four characters of its decimal text are
        /// kept. For 483920 the result is "4839". The loop repeats while the parsed value is below
        /// 1, and D4 formatting pads the result to four digits.
        /// </summary>
        public string Get4Digits()
        {
            uint random;
            int randomResult;
            do
            {
                var rand = new byte[4];
                var rngCsp = System.Security.Cryptography.RandomNumberGenerator.Create();
                rngCsp.GetBytes(rand);
                random = BitConverter.ToUInt32(rand, 0) % 1000000;
                var number = Convert.ToString(random);
                randomResult = Convert.ToInt32(number.Substring(0, 4));
            }
            while (randomResult < 1);
            return String.Format("{0:D4}", randomResult);
        }

        /// <summary>
        /// Fills eight random bytes but reads only the first four. Taking the uint modulo
        /// 100,000,000 gives up to eight decimal digits, and the loop repeats while the first digit
        /// is 0. The whole value is returned, zero-padded to eight characters by D8: 1234567
        /// becomes "01234567".
        /// </summary>
        public string Get6Digits()
        {
            uint random;
            int randomResult;
            do
            {
                var rand = new byte[8];
                var rngCsp = System.Security.Cryptography.RandomNumberGenerator.Create();
                rngCsp.GetBytes(rand);
                random = BitConverter.ToUInt32(rand, 0) % 100000000;
                var number = Convert.ToString(random);
                randomResult = Convert.ToInt32(number.Substring(0, 1));
            }
            while (randomResult < 1);
            return String.Format("{0:D8}", random);
        }

        /// <summary>
        /// Builds a password from three parts. The first is a random word from the JSON file named
        /// by the "JsonFileUrl" app setting, title-cased with the current thread culture and
        /// stripped of spaces. Two symbols follow, then a number from 0 to 998. For example, "blue
        /// sky", "@!" and 42 give "BlueSky@!42". On any exception the error is logged and the
        /// exception's message is returned instead of a password.
        /// </summary>
        public static string CreateRandomPassword()
        {
            try
            {
                StringBuilder secureRandomString = new StringBuilder();
                using (StreamReader r = new StreamReader(ConfigurationManager.AppSettings["JsonFileUrl"]))
                {
                    var res = r.ReadToEnd();
                    var array = JsonConvert.DeserializeObject<JsonWords>(res);
                    var cultureInfo = Thread.CurrentThread.CurrentCulture;
                    var textInfo = cultureInfo.TextInfo;
                    // The index is drawn from 0 to 3199, so only the first 3200 entries of data
                    // can be chosen.
                    secureRandomString.Append(textInfo.ToTitleCase(array.data[GetSecureRandomNumber(3200)].word.value).Replace(" ", ""));
                }
                var chars = "#+@&$_!";
                // Repeat yields the symbol set twice, and one symbol is picked from each copy, so
                // the two symbols are independent and may be equal.
                var result = new string(Enumerable.Repeat(chars, 2).Select(s => s[GetSecureRandomNumber(s.Length)]).ToArray());
                secureRandomString.Append(result);
                // The number is appended without padding, so this part is one to three digits
                // long.
                secureRandomString.Append(GetSecureRandomNumber(999));
                return secureRandomString.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns a value from 0 to maxValue - 1 by taking a random uint modulo maxValue. A
        /// maxValue of 0 throws DivideByZeroException.
        /// </summary>
        private static int GetSecureRandomNumber(int maxValue)
        {
            var randomBytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            // With maxValue 7, the random uint 100 gives 100 % 7 = 2.
            return (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)maxValue);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the password with MD5 and writes each of the 16 hash bytes as
        /// two uppercase hex characters. The result is always a 32-character string; a byte of 10
        /// is written as "0A".
        /// </summary>
        private static string GetEncryptedPassword(string password)
        {
            MD5CryptoServiceProvider MD5encrypt = new MD5CryptoServiceProvider();
            byte[] hashedDataBytes;
            UTF8Encoding encoder = new UTF8Encoding();
            hashedDataBytes = MD5encrypt.ComputeHash(encoder.GetBytes(password));
            StringBuilder strBuilder = new StringBuilder();

            for (int hashCount = 0; hashCount < hashedDataBytes.Length; hashCount++)
            {
                strBuilder.Append(hashedDataBytes[hashCount].ToString("X2"));
            }

            return strBuilder.ToString();
        }
        #endregion Private Method
    }
}

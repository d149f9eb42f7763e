/*
 * Verifies a device PIN login for a merchant owner or one of its sub-users and builds the whole
 * login response using a single MobileApp_Entities context. ValidatePIN first loads the account
 * row for the logged-in email and parent id. It reduces that row to a merchant-level user id,
 * which is the parent's id for sub-users, and preloads permission, merchant, terminal, business
 * and receipt data for that id. Depending on the owner flag and role, it then tries the owner PIN,
 * an admin sub-user PIN or a regular sub-user PIN, and marks and saves whichever record matched.
 * On success it adds role modules, cash registers, signature status and ATH Movil data; on failure
 * it picks a suspended or invalid-PIN message, and any exception becomes an invalid-PIN failure.
 */
using MobileApp.DAL;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns statusCodeSuccess only when one of the PIN branches sets isSuccess; every other
        /// outcome carries statusCodeFailed and a localized message. The request object is also
        /// written to: its IsRetail flag is replaced with the value read from the database before
        /// any branch copies it. Calls through here may save changes (verified flags, a default tip
        /// row) even when the login finally fails.
        /// </summary>
        public DevicePINLoginTResponse ValidatePIN(DevicePINLoginRequest objLoginSubUserRequest)
        {
            DevicePINLoginTResponse objDevicePINLoginTResponse = new DevicePINLoginTResponse();
            // ResponseData starts as an empty DevicePinLoginResponseData, so a failed response
            // still carries a non-null payload. Only the success path swaps in the filled
            // objUserLoginResponseData.
            objDevicePINLoginTResponse.ResponseData = new DevicePinLoginResponseData();
            MerchantInfo objMerchantInfo = new MerchantInfo();
            MobileUserDetails objMobileUserDetails = new MobileUserDetails();
            RolePermissionDetail objRolePermissionDetail = new RolePermissionDetail();
            // This list is handed to objRolePermissionDetail before it is filled, so the modules
            // added in the permission loop reach the response through that shared reference.
            List<ModuleDetail> lstModuleDetail = new List<ModuleDetail>();
            MerchantBasicInformation objmerchantBasicInformation = new MerchantBasicInformation();
            BusinessDetail objBusinessDetail = new BusinessDetail();
            ReceiptConfiguration objReceiptConfiguration = new ReceiptConfiguration();
            ReceiptConfigurationDetail objReceiptConfigurationDetail = new ReceiptConfigurationDetail();
            // objUser is replaced by the merchant's own User row once userId is known; its email
            // drives the terminal lookup and its LogoImagePath feeds the receipt logo fallback.
            User objUser = new User();
            // userId is the merchant-level id used by nearly every later query: the parent's id
            // for a sub-user, the account's own id otherwise. It stays 0 when no account row is
            // found.
            var userId = 0;
            // language stays empty until it is resolved from the PIN and email. Any message
            // produced before then, including the one from the catch block when it fires early, is
            // looked up with an empty language.
            var language = string.Empty;
            // isSuccess is set true only by a branch that matched the PIN and filled
            // objUserLoginResponseData. It decides between the success block, which adds modules
            // and registers, and the failure block, which picks a suspended or invalid-PIN
            // message.
            bool isSuccess = false;
            // The bucket path from configuration is read only to build a receipt logo address when
            // the receipt configuration has no logo path of its own.
            string backetpath = ConfigurationManager.AppSettings["BucketPath"];
            ErrorLogging.LogInfo("backetpath : " + backetpath);

            // TerminalID starts empty and is replaced only by the credit terminal of the first
            // active gateway device. The later null checks pass for the empty default, so the
            // response carries an empty string when no gateway row is found.
            string TerminalID = string.Empty;
            // Folder segment placed between the merchant id and the logo file name. For example,
            // bucket path B/, id 42 and file a.png give B/42/Logo/a.png.
            string Logo = "/Logo";
            // Payload that every PIN branch fills. Tip and receipt data are written to it on every
            // path, but it is attached to the response only on success.
            DevicePinLoginResponseData objUserLoginResponseData = new DevicePinLoginResponseData();
            try
            {
                // One context serves every query and each SaveChanges call. Entity changes made in
                // a branch, such as verified flags or a new TipAdjustment, go through the same
                // change tracker.
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    ErrorLogging.LogInfo("Enter DBEntities");
                    // The stored procedure takes the logged-in email and the request's parent id,
                    // and only its first row is used. That row's IsSubUser, IsOwner, RoleId,
                    // UserId, Parent_UserId and MerchantId steer every branch below.
                    var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(objLoginSubUserRequest.LoggedInUserName, objLoginSubUserRequest.ParentUserId).FirstOrDefault();
                    if (objUserDetails != null)
                    {
                        ErrorLogging.LogInfo("Obj Not null check");
                        if (objUserDetails.IsSubUser == true)
                        {
                            // A sub-user row with no parent cannot be mapped to a merchant, so the
                            // method returns invalidUser at once. This happens before the language
                            // is known and before any receipt data is built.
                            if (!objUserDetails.Parent_UserId.HasValue)
                            {
                                objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objDevicePINLoginTResponse;
                            }
                            userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = objUserDetails.UserId.GetValueOrDefault();
                        }
                        // The language is resolved from the PIN and email after the parent check,
                        // so the invalidUser message above uses the empty default.
                        language = GetUserLanguageValidate(objLoginSubUserRequest.DevicePIN, objLoginSubUserRequest.LoggedInUserName);
                        //If sub user login get parentuserid
                        if (objUserDetails.IsSubUser == true)
                        {
                            // userId is assigned again by the same rule. A sub-user whose parent
                            // is 7 gives 7, and an owner whose id is 42 gives 42.
                            userId = objUserDetails.Parent_UserId.GetValueOrDefault();
                        }
                        else
                        {
                            userId = objUserDetails.UserId.GetValueOrDefault();
                        }
                        // IsRetail is written back onto the request because every branch copies it
                        // into the response and usp_GetRolePermission is called with it. It
                        // therefore has to be set before any branch runs.
                        objLoginSubUserRequest.IsRetail = CheckIsRetail(userId, MobileApp_Entities);
                    }



                    // Permissions are read for the merchant-level userId. A null result leaves the
                    // owner and owner-fallback branches without payment flags, while the two other
                    // branches fill in defaults.
                    var objPermission = MobileApp_Entities.usp_MobileMerchantPermissionByUserId(userId, objUserDetails.IsSubUser).FirstOrDefault();
                    objUser = MobileApp_Entities.User.Where(x => x.UserId == userId).FirstOrDefault();
                    // Merchant name, phone and email for the response come from GetMerchantDetails
                    // for the merchant-level id.
                    objMerchantInfo = this.GetMerchantDetails(userId, false);
                    var objGiftCardPayment = MobileApp_Entities.USP_GetMechantTransactionUserDetails(objUser.EmailId).ToList();
                    if (objGiftCardPayment != null && objGiftCardPayment.Count > 0)
                    {
                        // Rows are scanned in order, and the first row whose DeviceType is
                        // "gateway" in any letter case and whose IspaymentActive is 1 supplies
                        // TerminalID. The loop then stops. Rows with a null or empty DeviceType
                        // are skipped.
                        foreach (var item in objGiftCardPayment)
                        {
                            if (item.DeviceType != null && item.DeviceType != "")
                            {
                                if (item.DeviceType.ToLower() == "gateway" && item.IspaymentActive == 1)
                                {
                                    TerminalID = item.CreditTerminalID;
                                    break;
                                }
                            }
                        }
                    }
                    // Basic information and receipt configuration are keyed by the merchant-level
                    // userId, so a sub-user sees its parent's settings.
                    objmerchantBasicInformation = MobileApp_Entities.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                    objReceiptConfiguration = MobileApp_Entities.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                    // Business detail is found through the basic information's ID. When either row
                    // is missing, objBusinessDetail stays the fresh instance created above, so
                    // reading IsSevenPercentSuri from it later does not hit a null reference.
                    if (!object.Equals(objmerchantBasicInformation, null))
                    {
                        objBusinessDetail = MobileApp_Entities.BusinessDetail.Where(x => x.MerchantId == objmerchantBasicInformation.ID).FirstOrDefault();
                    }

                    // From here on, the owner flag and role of the account row choose one of three
                    // PIN checks.
                    if (!object.Equals(objUserDetails, null))
                    {
                        //The main purpose is to check owner.if payment enalble and device pinis correct based gift card&cask do it.
                        if (Convert.ToBoolean(objUserDetails.IsOwner) && objUserDetails.RoleId == 1)
                        {
                            // The owner matches only when both UserId and DevicePIN agree. The
                            // match is marked verified and saved immediately, before the response
                            // is filled.
                            var owner = (MobileApp_Entities.User.Where(x => x.UserId == objUserDetails.UserId && x.DevicePIN == objLoginSubUserRequest.DevicePIN).FirstOrDefault());
                            if (!object.Equals(owner, null))
                            {
                                owner.IsDevicePINVerified = true;
                                MobileApp_Entities.SaveChanges();
                                objUserLoginResponseData.IsDevicePINVerified = true;
                                objUserLoginResponseData.UserId = owner.UserId;
                                objUserLoginResponseData.IsActive = owner.IsActive;
                                objUserLoginResponseData.DeviceUUID = objLoginSubUserRequest.DeviceUUID;
                                objUserLoginResponseData.RoleID = owner.RoleID.GetValueOrDefault();
                                // IsAdmin is fixed to true because this branch is entered only for
                                // role 1.
                                objUserLoginResponseData.IsAdmin = true;
                                objUserLoginResponseData.IsOwner = Convert.ToBoolean(objUserDetails.IsOwner);
                                // IsSubUser is copied from the account row, so an owner row that
                                // is also flagged as a sub-user makes both register lookups run
                                // later.
                                objUserLoginResponseData.IsSubUser = Convert.ToBoolean(objUserDetails.IsSubUser);
                                objUserLoginResponseData.EmailId = owner.EmailId;
                                objUserLoginResponseData.UserName = owner.EmailId;
                                objUserLoginResponseData.IsReducedStateTax = owner.IsReducedStateTax;
                                // The token is built from the owner's id and password, an expiry
                                // one day after the current UTC time formatted as a string, and
                                // the type "User". The sub-user branches pass the sub-user id with
                                // "MobileUserDetails" instead.
                                objUserLoginResponseData.Token = TokenHandler.CreateToken(owner.UserId, owner.Password, System.DateTime.UtcNow.AddDays(1).ToString(), "User");
                                objUserLoginResponseData.DevicePIN = owner.DevicePIN;
                                objUserLoginResponseData.FirstName = owner.FirstName;
                                objUserLoginResponseData.LastName = owner.LastName;
                                objUserLoginResponseData.IsRetail = objLoginSubUserRequest.IsRetail;
                                // TerminalID is null only if a matching gateway row had a null
                                // CreditTerminalID. Otherwise this copies either the found
                                // terminal or the empty default.
                                if(TerminalID!=null)
                                {
                                    objUserLoginResponseData.TerminalId = TerminalID;
                                }
                                if (objReceiptConfiguration != null)
                                {
                                    objUserLoginResponseData.IsReviewGenerationEnable = objReceiptConfiguration.IsReveiwGenerationEnable; 
                                }
                                objUserLoginResponseData.LoggedInUserName = owner.EmailId;
                                // This read is guarded by the fresh instance assigned at
                                // declaration, not by the lookup result.
                                objUserLoginResponseData.IsSevenPercentSuri = objBusinessDetail.IsSevenPercentSuri;
                                objUserLoginResponseData.UserMerchantId = owner.UserMerchantID;
                                // With a permission row, gift card, cash and card payments are
                                // always enabled and tips follow IsAllowTip. ACH follows
                                // IsACHPSApproved, and MRDC paper ACH is true whenever ACH is,
                                // otherwise it follows IsMrdc. For example, IsACHPSApproved false
                                // with IsMrdc true gives ACH false and MRDC true.
                                if (objPermission != null)
                                {
                                    objUserLoginResponseData.IsGiftCardPayment = true;
                                    objUserLoginResponseData.IsCashPayment = true;
                                    objUserLoginResponseData.IsAchPayment = Convert.ToBoolean(objPermission.IsACHPSApproved);
                                    if (objUserLoginResponseData.IsAchPayment)
                                        objUserLoginResponseData.IsMrdcPaperAchPayment = true;
                                    else
                                        objUserLoginResponseData.IsMrdcPaperAchPayment = Convert.ToBoolean(objPermission.IsMrdc);
						            objUserLoginResponseData.IsCardPayment = true;
                                    objUserLoginResponseData.IsAllowTip = Convert.ToBoolean(objPermission.IsAllowTip);
                                }
                                // isSuccess guards the fallback below, so a matched owner PIN is
                                // never retried as a sub-user PIN.
                                isSuccess = true;
                            }
                            // When the owner PIN does not match, the same PIN is tried against
                            // active, undeleted sub-users whose parent is this owner. The master
                            // User row is loaded for the tax flag and merchant id that the
                            // sub-user inherits.
                            if (!isSuccess)
                            {
                                //READ MOBILE USER TABLE DATA
                                var ChildSubUsers = MobileApp_Entities.MobileUserDetails.Where(x => x.DevicePIN == objLoginSubUserRequest.DevicePIN && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).FirstOrDefault();
                                var MasterUser = MobileApp_Entities.User.Where(x => x.UserId == userId).FirstOrDefault();

                                if (!object.Equals(ChildSubUsers, null))
                                {
                                    // The query already required IsDeleted false, so this assigns
                                    // true to the tracked entity. The SaveChanges call below
                                    // writes that value together with the verified flag.
                                    ChildSubUsers.IsActive = ChildSubUsers.IsDeleted == false;
                                    if (ChildSubUsers.IsActive)
                                    {
                                        //Verify with userid
                                        if (!object.Equals(ChildSubUsers, null))
                                        {
                                            // In this branch userId equals the owner's own UserId,
                                            // so this check repeats the parent filter already
                                            // applied by the query.
                                            if (ChildSubUsers.Parent_UserId == objUserDetails.UserId)
                                            {
                                                ChildSubUsers.isDevicePinVarified = true;
                                                MobileApp_Entities.SaveChanges();
                                                objUserLoginResponseData.IsDevicePINVerified = true;
                                                // The response UserId becomes the sub-user's own id,
                                                // while Parent_UserId carries the owner. Later
                                                // register lookups pair this UserId with the
                                                // merchant-level userId.
                                                objUserLoginResponseData.UserId = ChildSubUsers.SubUserId;
                                                objUserLoginResponseData.RoleID = Convert.ToInt32(ChildSubUsers.RoleID);
                                                objUserLoginResponseData.DeviceUUID = ChildSubUsers.DeviceUUID;
                                                objUserLoginResponseData.IsActive = ChildSubUsers.IsActive;
                                                objUserLoginResponseData.IsAdmin = (ChildSubUsers.RoleID == 1) ? true : false;
                                                objUserLoginResponseData.IsSubUser = true;
                                                objUserLoginResponseData.IsOwner = false;
                                                objUserLoginResponseData.EmailId = ChildSubUsers.EmailId;
                                                // The first and last names are joined with no
                                                // separator here, and the email replaces this value
                                                // a few lines later, so the email is what is
                                                // returned.
                                                objUserLoginResponseData.UserName = ChildSubUsers.FirstName + ChildSubUsers.LastName;
                                                objUserLoginResponseData.FirstName = ChildSubUsers.FirstName;
                                                objUserLoginResponseData.LastName = ChildSubUsers.LastName;
                                                objUserLoginResponseData.Parent_UserId = ChildSubUsers.Parent_UserId;
                                                // Sub-user tokens are built from SubUserId and the
                                                // sub-user's own password with the type
                                                // "MobileUserDetails", using the same one-day UTC
                                                // expiry as the owner token.
                                                objUserLoginResponseData.Token = TokenHandler.CreateToken(ChildSubUsers.SubUserId, ChildSubUsers.Password, System.DateTime.UtcNow.AddDays(1).ToString(), "MobileUserDetails");
                                                objUserLoginResponseData.UserName = ChildSubUsers.EmailId;
                                                objUserLoginResponseData.DevicePIN = ChildSubUsers.DevicePIN;
                                                objUserLoginResponseData.IsRetail = objLoginSubUserRequest.IsRetail;
                                                if (TerminalID != null)
                                                {
                                                    objUserLoginResponseData.TerminalId = TerminalID;
                                                }
                                                // Reduced state tax and the merchant id come from
                                                // the owner's User row rather than the sub-user, so
                                                // every user under one owner shares them.
                                                objUserLoginResponseData.IsReducedStateTax = MasterUser.IsReducedStateTax;
                                                objUserLoginResponseData.LoggedInUserName = ChildSubUsers.EmailId;
                                                objUserLoginResponseData.IsSevenPercentSuri = objBusinessDetail.IsSevenPercentSuri;
                                                if (objReceiptConfiguration != null)
                                                {
                                                    objUserLoginResponseData.IsReviewGenerationEnable = objReceiptConfiguration.IsReveiwGenerationEnable;
                                                }
                                                objUserLoginResponseData.UserMerchantId = MasterUser.UserMerchantID;
                                                if (objPermission != null)
                                                {
                                                    objUserLoginResponseData.IsGiftCardPayment = true;
                                                    objUserLoginResponseData.IsCashPayment = true;
                                                    objUserLoginResponseData.IsAchPayment = Convert.ToBoolean(objPermission.IsACHPSApproved);
                                                    if (objUserLoginResponseData.IsAchPayment)
                                                        objUserLoginResponseData.IsMrdcPaperAchPayment = true;
                                                    else
                                                        objUserLoginResponseData.IsMrdcPaperAchPayment = Convert.ToBoolean(objPermission.IsMrdc);

						                            objUserLoginResponseData.IsCardPayment = true;
                                                    objUserLoginResponseData.IsAllowTip = Convert.ToBoolean(objPermission.IsAllowTip);
                                                }
                                                isSuccess = true;
                                            }
                                            else
                                            {
                                                // Messages set inside the branches are always
                                                // replaced later, because isSuccess stays false and
                                                // the failure block sets Message, Status and
                                                // StatusCode on each of its paths.
                                                objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", language);
                                                objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                                objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        objUserLoginResponseData.IsDevicePINVerified = false;
                                        objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", language);
                                        isSuccess = false;
                                    }
                                }
                                else
                                {
                                    objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", language);
                                    objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                    objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                            }
                        }
                        else
                        {
                            // This path covers non-owners with role 1 and owners whose role is not
                            // 1. Role 1 looks up sub-users by PIN under the ParentUserId sent in
                            // the request rather than the resolved userId, and does not match the
                            // email.
                            if (objUserDetails.RoleId == 1)
                            {
                                //READ MOBILE USER TABLE DATA
                                var ChildSubUsers = MobileApp_Entities.MobileUserDetails.Where(x => x.DevicePIN == objLoginSubUserRequest.DevicePIN && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == objLoginSubUserRequest.ParentUserId).FirstOrDefault();
                                var MasterUser = MobileApp_Entities.User.Where(x => x.UserId == userId).FirstOrDefault();

                                if (!object.Equals(ChildSubUsers, null))
                                {
                                    // The found sub-user must share the account row's parent. For
                                    // a request with parent 7, a row whose parent is 7 passes; a
                                    // mismatch only clears IsDevicePINVerified and leaves
                                    // isSuccess false.
                                    if (ChildSubUsers.Parent_UserId == objUserDetails.Parent_UserId)
                                    {
                                        ChildSubUsers.isDevicePinVarified = true;
                                        MobileApp_Entities.SaveChanges();
                                        objUserLoginResponseData.IsDevicePINVerified = true;
                                        // UserId is set to the account row's id first and
                                        // overwritten with SubUserId a few lines down, so the
                                        // returned UserId is the sub-user's own id.
                                        objUserLoginResponseData.UserId = objUserDetails.UserId;
                                        objUserLoginResponseData.RoleID = Convert.ToInt32(ChildSubUsers.RoleID);
                                        objUserLoginResponseData.DeviceUUID = ChildSubUsers.DeviceUUID;
                                        objUserLoginResponseData.IsActive = ChildSubUsers.IsActive;
                                        objUserLoginResponseData.IsAdmin = (ChildSubUsers.RoleID == 1) ? true : false;
                                        objUserLoginResponseData.IsSubUser = true;
                                        objUserLoginResponseData.IsOwner = false;
                                        objUserLoginResponseData.EmailId = ChildSubUsers.EmailId;
                                        objUserLoginResponseData.UserId = ChildSubUsers.SubUserId;
                                        objUserLoginResponseData.Parent_UserId = ChildSubUsers.Parent_UserId;
                                        objUserLoginResponseData.UserName = ChildSubUsers.FirstName + ChildSubUsers.LastName;
                                        objUserLoginResponseData.FirstName = ChildSubUsers.FirstName;
                                        objUserLoginResponseData.LastName = ChildSubUsers.LastName;
                                        objUserLoginResponseData.Token = TokenHandler.CreateToken(ChildSubUsers.SubUserId, ChildSubUsers.Password, System.DateTime.UtcNow.AddDays(1).ToString(), "MobileUserDetails");
                                        objUserLoginResponseData.DevicePIN = ChildSubUsers.DevicePIN;
                                        objUserLoginResponseData.UserName = ChildSubUsers.EmailId;
                                        objUserLoginResponseData.IsRetail = objLoginSubUserRequest.IsRetail;
                                        if (TerminalID != null)
                                        {
                                            objUserLoginResponseData.TerminalId = TerminalID;
                                        }
                                        objUserLoginResponseData.IsSevenPercentSuri = objBusinessDetail.IsSevenPercentSuri;
                                        if (objReceiptConfiguration != null)
                                        {
                                            objUserLoginResponseData.IsReviewGenerationEnable = objReceiptConfiguration.IsReveiwGenerationEnable;
                                        }
                                        // The merchant id shown comes from the master User row for
                                        // the resolved userId, not from the request's ParentUserId
                                        // used in the query above.
                                        objUserLoginResponseData.UserMerchantId = MasterUser.UserMerchantID;
                                        if (objPermission != null)
                                        {
                                            objUserLoginResponseData.IsGiftCardPayment = true;
                                            objUserLoginResponseData.IsCashPayment = true;
                                            objUserLoginResponseData.IsAchPayment = Convert.ToBoolean(objPermission.IsACHPSApproved);
                                            if (objUserLoginResponseData.IsAchPayment)
                                                objUserLoginResponseData.IsMrdcPaperAchPayment = true;
                                            else
                                                objUserLoginResponseData.IsMrdcPaperAchPayment = Convert.ToBoolean(objPermission.IsMrdc);

                                            objUserLoginResponseData.IsCardPayment = true;
                                            objUserLoginResponseData.IsAllowTip = Convert.ToBoolean(objPermission.IsAllowTip);
                                        }
                                        else
                                        {
                                            // Without a permission row, gift card, cash and card
                                            // payments are enabled, and ACH, MRDC paper ACH and
                                            // tips are disabled.
                                            objUserLoginResponseData.IsGiftCardPayment = true;
                                            objUserLoginResponseData.IsCashPayment = true;
                                            objUserLoginResponseData.IsCardPayment = true;
                                            objUserLoginResponseData.IsAchPayment = false;
                                            objUserLoginResponseData.IsMrdcPaperAchPayment = false;
                                            objUserLoginResponseData.IsAllowTip = false;
                                        }
                                        isSuccess = true;
                                    }
                                    else
                                    {
                                        objUserLoginResponseData.IsDevicePINVerified = false;
                                    }
                                }
                            }
                            else
                            {
                                // The remaining roles use the strictest match: the PIN, an email
                                // equal to the logged-in name, an active and undeleted row, and
                                // the request's ParentUserId all have to agree.
                                if (objUserDetails.RoleId != 1)
                                {
                                    //READ MOBILE USER TABLE DATA
                                    var ChildSubUsers = MobileApp_Entities.MobileUserDetails.Where(x => x.DevicePIN == objLoginSubUserRequest.DevicePIN && x.EmailId == objLoginSubUserRequest.LoggedInUserName && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == objLoginSubUserRequest.ParentUserId).FirstOrDefault();
                                    var MasterUser = MobileApp_Entities.User.Where(x => x.UserId == userId).FirstOrDefault();

                                    if (!object.Equals(ChildSubUsers, null))
                                    {
                                        // The verified flag is saved before the response is built,
                                        // so it stays set even if a later step throws.
                                        ChildSubUsers.isDevicePinVarified = true;
                                        MobileApp_Entities.SaveChanges();
                                        objUserLoginResponseData.IsDevicePINVerified = true;
                                        // Unlike the other sub-user branches, UserId here stays
                                        // the account row's id rather than SubUserId. That value
                                        // is the one the register and ATH Movil lookups below use.
                                        objUserLoginResponseData.UserId = objUserDetails.UserId;
                                        objUserLoginResponseData.RoleID = Convert.ToInt32(ChildSubUsers.RoleID);
                                        objUserLoginResponseData.IsActive = ChildSubUsers.IsActive;
                                        objUserLoginResponseData.IsAdmin = false;
                                        objUserLoginResponseData.IsOwner = false;
                                        objUserLoginResponseData.IsSubUser = true;
                                        // UserName is replaced by the email on the next line, so
                                        // the email is what the caller sees.
                                        objUserLoginResponseData.UserName = ChildSubUsers.FirstName + objMobileUserDetails.LastName;
                                        objUserLoginResponseData.UserName = ChildSubUsers.EmailId;
                                        objUserLoginResponseData.DevicePIN = ChildSubUsers.DevicePIN;
                                        objUserLoginResponseData.Parent_UserId = ChildSubUsers.Parent_UserId;
                                        objUserLoginResponseData.FirstName = ChildSubUsers.FirstName;
                                        objUserLoginResponseData.LastName = ChildSubUsers.LastName;
                                        objUserLoginResponseData.EmailId = ChildSubUsers.EmailId;
                                        objUserLoginResponseData.Token = TokenHandler.CreateToken(ChildSubUsers.SubUserId, ChildSubUsers.Password, System.DateTime.UtcNow.AddDays(1).ToString(), "MobileUserDetails");
                                        objUserLoginResponseData.IsRetail = objLoginSubUserRequest.IsRetail;
                                        if (TerminalID != null)
                                        {
                                            objUserLoginResponseData.TerminalId = TerminalID;
                                        }
                                        objUserLoginResponseData.IsSevenPercentSuri = objBusinessDetail.IsSevenPercentSuri;
                                        if (objReceiptConfiguration != null)
                                        {
                                            objUserLoginResponseData.IsReviewGenerationEnable = objReceiptConfiguration.IsReveiwGenerationEnable;
                                        }
                                        objUserLoginResponseData.UserMerchantId = MasterUser.UserMerchantID;
                                        if (objPermission != null)
                                        {
                                            objUserLoginResponseData.IsGiftCardPayment = true;
                                            objUserLoginResponseData.IsCashPayment = true;
                                            objUserLoginResponseData.IsAchPayment = Convert.ToBoolean(objPermission.IsACHPSApproved);
                                            if (objUserLoginResponseData.IsAchPayment)
                                                objUserLoginResponseData.IsMrdcPaperAchPayment = true;
                                            else
                                                objUserLoginResponseData.IsMrdcPaperAchPayment = Convert.ToBoolean(objPermission.IsMrdc);

						                    objUserLoginResponseData.IsCardPayment = true;
                                            objUserLoginResponseData.IsAllowTip = Convert.ToBoolean(objPermission.IsAllowTip);
                                        }
                                        else
                                        {
                                            objUserLoginResponseData.IsGiftCardPayment = true;
                                            objUserLoginResponseData.IsCashPayment = true;
                                            objUserLoginResponseData.IsCardPayment = true;
                                            objUserLoginResponseData.IsAchPayment = false;
                                            objUserLoginResponseData.IsMrdcPaperAchPayment = false;
                                            objUserLoginResponseData.IsAllowTip = false;
                                        }
                                        isSuccess = true;
                                    }
                                    else
                                    {
                                        objUserLoginResponseData.IsDevicePINVerified = false;
                                        isSuccess = false;
                                    }
                                }
                            }
                        }

                        // Tip presets are handled for any found account, whether or not a PIN
                        // branch succeeded. They are stored per merchant-level userId, so
                        // sub-users get their parent's values.
                        if (objUserDetails != null)
                        {
                            TipAdjustment objTipAdjustment = new TipAdjustment();
                            var objTipAdjustmentvalue = MobileApp_Entities.TipAdjustment.Where(x => x.UserId == userId).FirstOrDefault();
                            var MerchantId = objUserDetails.MerchantId;

                            // Stored tips are nullable, and a missing value is reported as 0.
                            if (objTipAdjustmentvalue != null)
                            {
                                objUserLoginResponseData.Tip1 = objTipAdjustmentvalue.Tip1.GetValueOrDefault();
                                objUserLoginResponseData.Tip2 = objTipAdjustmentvalue.Tip2.GetValueOrDefault();
                                objUserLoginResponseData.Tip3 = objTipAdjustmentvalue.Tip3.GetValueOrDefault();
                                objUserLoginResponseData.MerchantId = MerchantId;
                            }
                            else
                            {
                                // With no row yet, a default is inserted and saved: tips 15, 18
                                // and 20 named GOOD, GREAT and WOW!, entered on screen and applied
                                // to the subtotal, with tipping and suggestions switched off. The
                                // new entity then stands in for the loaded row, so the response
                                // reports 15, 18 and 20.
                                objTipAdjustment.UserId = userId;
                                objTipAdjustment.MerchantId = objUserDetails.MerchantId;
                                objTipAdjustment.Tip1 = 15;
                                objTipAdjustment.Tip2 = 18;
                                objTipAdjustment.Tip3 = 20;
                                objTipAdjustment.CreatedDate = DateTime.UtcNow;
                                objTipAdjustment.CreatedBy = userId;
                                objTipAdjustment.IsAllowTip = false;
                                objTipAdjustment.IsTipActive = false;
                                objTipAdjustment.TipEntry = "On Screen";
                                objTipAdjustment.TipOn = "SubTotal";
                                objTipAdjustment.IsTipSuggestion = false;
                                objTipAdjustment.TipName1 = "GOOD";
                                objTipAdjustment.TipName2 = "GREAT";
                                objTipAdjustment.TipName3 = "WOW!";
                                MobileApp_Entities.TipAdjustment.Add(objTipAdjustment);
                                MobileApp_Entities.SaveChanges();
                                objTipAdjustmentvalue = objTipAdjustment;
                            }

                            // These assignments run in both cases, copying the stored or newly
                            // inserted tips, the account's MerchantId and the merchant contact
                            // details loaded at the start.
                            objUserLoginResponseData.Tip1 = objTipAdjustmentvalue.Tip1.GetValueOrDefault();
                            objUserLoginResponseData.Tip2 = objTipAdjustmentvalue.Tip2.GetValueOrDefault();
                            objUserLoginResponseData.Tip3 = objTipAdjustmentvalue.Tip3.GetValueOrDefault();
                            objUserLoginResponseData.MerchantId = MerchantId;
                            objUserLoginResponseData.MerchantName = objMerchantInfo.MerchantName;
                            objUserLoginResponseData.MerchantMobileNumber = objMerchantInfo.PhoneNumber;
                            objUserLoginResponseData.MerchantEmailId = objMerchantInfo.EmailId;
                        }
                        if (isSuccess)
                        {

                            // Modules are fetched for the role chosen by the branch, the
                            // merchant-level userId and the retail flag. They are ordered by
                            // ModuleID, so the list keeps a stable order.
                            List<usp_GetRolePermission_Result> modulegroup = MobileApp_Entities.usp_GetRolePermission(objUserLoginResponseData.RoleID, userId, objUserLoginResponseData.IsRetail).OrderBy(x => x.ModuleID).ToList();
                            if (modulegroup.Count > 0)
                            {
                                // RoleID and RoleName come from the first row. With no rows the
                                // detail is still attached, but without role or module fields set.
                                objRolePermissionDetail.RoleID = modulegroup.FirstOrDefault().RoleID;
                                objRolePermissionDetail.RoleName = modulegroup.FirstOrDefault().RoleName;
                                objRolePermissionDetail.ModuleDetails = lstModuleDetail;
                                foreach (var item in modulegroup)
                                {
                                    // Owners get every module allowed except
                                    // ConfigureCashDenomination, regardless of the stored flag,
                                    // while everyone else takes IsAllow from the row. An owner
                                    // therefore sees false for that module even when it is stored
                                    // as allowed.
                                    ModuleDetail objModuleDetail = new ModuleDetail
                                    {
                                        ModuleID = item.ModuleID,
                                        ModuleName = item.ModuleName,
                                        ModuleGroupId = item.ModuleGroupID,
                                        ModuleGroupName = item.ModuleGroupName,
                                        IsAllow = objUserLoginResponseData.IsOwner == true ? item.ModuleID != MobileAppStaticValue.ConfigureCashDenomination : item.IsAllow
                                    };
                                    lstModuleDetail.Add(objModuleDetail);

                                }
                            }
                            objUserLoginResponseData.RolePermissionDetail = objRolePermissionDetail;

                            // Registers are gathered into one list. If both the owner and sub-user
                            // flags are true, both lookups run and append to it.
                            UserCashTrackRegisterDetails objUserRegisterDetails = new UserCashTrackRegisterDetails();
                            List<UserCashTrackRegisterDetails.UserRegisterDetails> userRegisterDetails = new List<UserCashTrackRegisterDetails.UserRegisterDetails>();
                            if (objUserLoginResponseData.IsOwner)
                            {
                                // An owner first looks for a register assigned to it personally
                                // under this merchant. Failing that, it takes one house register,
                                // meaning one with UserId 0 and IsMerchantAssignHouse true, so at
                                // most one register is added for the owner.
                                var objRegister = MobileApp_Entities.AddRegister.Where(x => x.UserId == objUserLoginResponseData.UserId && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.IsMerchantAssignHouse == false).FirstOrDefault();
                                if (objRegister != null)
                                {
                                    var objUserRegisterDetails1 = new UserCashTrackRegisterDetails.UserRegisterDetails();
                                    objUserRegisterDetails1.RegisterId = objRegister.CT_UserId;
                                    objUserRegisterDetails1.RegisterName = objRegister.CT_UserName;
                                    objUserRegisterDetails1.MacAddress = objRegister.MacAddress;
                                    objUserRegisterDetails1.AssignTo = objRegister.AssignTo;
                                    objUserRegisterDetails1.UserId = objRegister.UserId;
                                    objUserRegisterDetails1.ParentUserId = objRegister.ParentUserId;
                                    objUserRegisterDetails1.DeviceName = objRegister.DeviceName;
                                    objUserRegisterDetails1.RoleId = objRegister.RoleId;
                                    objUserRegisterDetails1.RoleName = objRegister.RoleName;
                                    objUserRegisterDetails1.isEmployeeAllowedToCashDrawer = objRegister.isEmployeeAllowedToCashDrawer;
                                    objUserRegisterDetails1.isEmployeeAllowedToCashInOut = objRegister.isEmployeeAllowedToCashInOut;
                                    objUserRegisterDetails1.IsTPT = objRegister.IsTPT;
                                    objUserRegisterDetails1.IsBluetooth = objRegister.IsBluetooth;
                                    objUserRegisterDetails1.IsMerchantAssignHouse = objRegister.IsMerchantAssignHouse;
                                    userRegisterDetails.Add(objUserRegisterDetails1);
                                }
                                else
                                {
                                    objRegister = MobileApp_Entities.AddRegister.Where(x => x.UserId == 0 && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.IsMerchantAssignHouse == true).FirstOrDefault();
                                    if (objRegister != null)
                                    {
                                        var objUserRegisterDetails2 = new UserCashTrackRegisterDetails.UserRegisterDetails();
                                        objUserRegisterDetails2.RegisterId = objRegister.CT_UserId;
                                        objUserRegisterDetails2.RegisterName = objRegister.CT_UserName;
                                        objUserRegisterDetails2.MacAddress = objRegister.MacAddress;
                                        objUserRegisterDetails2.AssignTo = objRegister.AssignTo;
                                        objUserRegisterDetails2.UserId = objRegister.UserId;
                                        objUserRegisterDetails2.ParentUserId = objRegister.ParentUserId;
                                        objUserRegisterDetails2.DeviceName = objRegister.DeviceName;
                                        objUserRegisterDetails2.RoleId = objRegister.RoleId;
                                        objUserRegisterDetails2.RoleName = objRegister.RoleName;
                                        objUserRegisterDetails2.isEmployeeAllowedToCashDrawer = objRegister.isEmployeeAllowedToCashDrawer;
                                        objUserRegisterDetails2.isEmployeeAllowedToCashInOut = objRegister.isEmployeeAllowedToCashInOut;
                                        objUserRegisterDetails2.IsTPT = objRegister.IsTPT;
                                        objUserRegisterDetails2.IsBluetooth = objRegister.IsBluetooth;
                                        objUserRegisterDetails2.IsMerchantAssignHouse = objRegister.IsMerchantAssignHouse;
                                        userRegisterDetails.Add(objUserRegisterDetails2);
                                    }

                                }
                            }
                                
                            if (objUserLoginResponseData.IsSubUser == true)
                            {
                                // A sub-user first looks for its own active register, matched by
                                // the response UserId. If none exists, every active house register
                                // with UserId 0 under this merchant is checked, whatever its
                                // IsMerchantAssignHouse flag.
                                var objRegister = MobileApp_Entities.AddRegister.Where(x => x.UserId == objUserLoginResponseData.UserId && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.IsMerchantAssignHouse == false).FirstOrDefault();
                                if (objRegister != null)
                                {
                                    var objUserRegisterDetails3 = new UserCashTrackRegisterDetails.UserRegisterDetails();
                                    objUserRegisterDetails3.RegisterId = objRegister.CT_UserId;
                                    objUserRegisterDetails3.RegisterName = objRegister.CT_UserName;
                                    objUserRegisterDetails3.MacAddress = objRegister.MacAddress;
                                    objUserRegisterDetails3.AssignTo = objRegister.AssignTo;
                                    objUserRegisterDetails3.UserId = objRegister.UserId;
                                    objUserRegisterDetails3.ParentUserId = objRegister.ParentUserId;
                                    objUserRegisterDetails3.DeviceName = objRegister.DeviceName;
                                    objUserRegisterDetails3.RoleId = objRegister.RoleId;
                                    objUserRegisterDetails3.RoleName = objRegister.RoleName;
                                    objUserRegisterDetails3.isEmployeeAllowedToCashDrawer = objRegister.isEmployeeAllowedToCashDrawer;
                                    objUserRegisterDetails3.isEmployeeAllowedToCashInOut = objRegister.isEmployeeAllowedToCashInOut;
                                    objUserRegisterDetails3.IsTPT = objRegister.IsTPT;
                                    objUserRegisterDetails3.IsBluetooth = objRegister.IsBluetooth;
                                    objUserRegisterDetails3.IsMerchantAssignHouse = objRegister.IsMerchantAssignHouse;
                                    userRegisterDetails.Add(objUserRegisterDetails3);
                                }
                                else
                                {
                                    var lstObjRegister = MobileApp_Entities.AddRegister.Where(x => x.UserId == 0 && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false).ToList();
                                    if (lstObjRegister != null && lstObjRegister.Count > 0)
                                    {
                                        foreach (var objHouseRegister in lstObjRegister)
                                        {
                                            var objUserRegisterDetails4 = new UserCashTrackRegisterDetails.UserRegisterDetails();
                                            List<UserCashTrackRegisterDetails.UserRegisterDetails.HouseEmployee> houseEmployee = new List<UserCashTrackRegisterDetails.UserRegisterDetails.HouseEmployee>();
                                            // A house register is included only when the logged-in
                                            // user is an active employee on it, which means
                                            // SubUserId matches the response UserId and RegisterId
                                            // matches the register's CT_UserId. Registers without
                                            // such an employee are skipped.
                                            var Employess = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == objUserLoginResponseData.UserId && x.RegisterId == objHouseRegister.CT_UserId && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == objHouseRegister.ParentUserId).ToList();
                                            if (Employess != null && Employess.Count > 0)
                                            {
                                                foreach (var emp in Employess)
                                                {
                                                    var objUserRegisterHouseEmployee = new UserCashTrackRegisterDetails.UserRegisterDetails.HouseEmployee();
                                                    objUserRegisterHouseEmployee.EmployeeFirstName = emp.FirstName;
                                                    objUserRegisterHouseEmployee.EmployeeId = emp.SubUserId;
                                                    // The display name joins first and last names with a
                                                    // space, unlike the response UserName built earlier.
                                                    objUserRegisterHouseEmployee.EmployeeName = emp.FirstName + " " + emp.LastName;
                                                    objUserRegisterHouseEmployee.EmailId = emp.EmailId;
                                                    objUserRegisterHouseEmployee.ParentUserId = emp.Parent_UserId.GetValueOrDefault();
                                                    houseEmployee.Add(objUserRegisterHouseEmployee);
                                                }
                                                objUserRegisterDetails4.houseEmployees = houseEmployee;
                                                objUserRegisterDetails4.RegisterId = objHouseRegister.CT_UserId;
                                                objUserRegisterDetails4.RegisterName = objHouseRegister.CT_UserName;
                                                objUserRegisterDetails4.MacAddress = objHouseRegister.MacAddress;
                                                objUserRegisterDetails4.AssignTo = objHouseRegister.AssignTo;
                                                objUserRegisterDetails4.UserId = objHouseRegister.UserId;
                                                objUserRegisterDetails4.ParentUserId = objHouseRegister.ParentUserId;
                                                objUserRegisterDetails4.DeviceName = objHouseRegister.DeviceName;
                                                objUserRegisterDetails4.RoleId = objHouseRegister.RoleId;
                                                objUserRegisterDetails4.RoleName = objHouseRegister.RoleName;
                                                objUserRegisterDetails4.isEmployeeAllowedToCashDrawer = objHouseRegister.isEmployeeAllowedToCashDrawer;
                                                objUserRegisterDetails4.isEmployeeAllowedToCashInOut = objHouseRegister.isEmployeeAllowedToCashInOut;
                                                objUserRegisterDetails4.IsTPT = objHouseRegister.IsTPT;
                                                objUserRegisterDetails4.IsBluetooth = objHouseRegister.IsBluetooth;
                                                objUserRegisterDetails4.IsMerchantAssignHouse = objHouseRegister.IsMerchantAssignHouse;
                                                userRegisterDetails.Add(objUserRegisterDetails4);
                                            }
                                        }
                                    }
                                }
                            }
                            // The register block is attached only when at least one register was
                            // found; otherwise UserCashTrackRegisterDetails keeps the response
                            // type's default.
                            if (userRegisterDetails != null && userRegisterDetails.Count > 0)
                            {
                                objUserRegisterDetails.userRegisterDetails = userRegisterDetails;
                                objUserLoginResponseData.UserCashTrackRegisterDetails = objUserRegisterDetails;
                            }

                            // Signature status is read for the merchant-level userId. A null
                            // result leaves the three signature fields at their defaults.
                            var MerchantSignatureStatusResponse = GetMerchantSignatureStatus(MobileApp_Entities, userId);
                            if (MerchantSignatureStatusResponse != null)
                            {
                                objUserLoginResponseData.IsSignatureScreenDisplay = MerchantSignatureStatusResponse.IsSignatureScreenDisplay;
                                objUserLoginResponseData.IsMerchantSignatureSet = MerchantSignatureStatusResponse.IsMerchantSignatureSet;
                                objUserLoginResponseData.MerchantSignatureStatusId = MerchantSignatureStatusResponse.MerchantSignatureStatusId;
                            }

                            // ATH Movil tokens are returned only to non-sub-users and are looked
                            // up by the response UserId. The dates are turned into strings with
                            // Convert.ToString.
                            if(!objUserLoginResponseData.IsSubUser)
                            {
                                GetATHMovilDetail objATHMovilDetail = new GetATHMovilDetail();
                                var ATHMovilToken = MobileApp_Entities.ATHMovilToken.Where(x => x.UserId == objUserLoginResponseData.UserId).FirstOrDefault();
                                if (ATHMovilToken != null)
                                {
                                    objATHMovilDetail.ATHMovilId = ATHMovilToken.Id;
                                    objATHMovilDetail.PrivateToken = ATHMovilToken.PrivateToken;
                                    objATHMovilDetail.PublicToken = ATHMovilToken.PublicToken;
                                    objATHMovilDetail.IsActive = ATHMovilToken.IsActive;
                                    objATHMovilDetail.CreatedDate = Convert.ToString(ATHMovilToken.CreatedDate);
                                    objATHMovilDetail.ModifiedDate = Convert.ToString(ATHMovilToken.ModifiedDate);
                                    objATHMovilDetail.UserId = ATHMovilToken.UserId.GetValueOrDefault();
                                    objATHMovilDetail.MerchantId = ATHMovilToken.MerchantId;
                                    objUserLoginResponseData.GetATHMovilDetail = objATHMovilDetail;
                                }
                            }
                            // ResponseData is replaced only here. Because it is the same object,
                            // the receipt details added after this block still reach the caller.
                            objDevicePINLoginTResponse.Language = language;
                            objDevicePINLoginTResponse.ResponseData = objUserLoginResponseData;
                            objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("Success", language);
                            objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // On failure, an undeleted but inactive sub-user with this PIN under
                            // the merchant means the account is suspended. The method returns at
                            // once, so receipt configuration is not built on this path.
                            var objActiveFlag = MobileApp_Entities.MobileUserDetails.Where(x => x.DevicePIN == objLoginSubUserRequest.DevicePIN && x.IsDeleted == false && x.IsActive == false && x.Parent_UserId == userId).FirstOrDefault();
                            if (objActiveFlag != null)
                            {
                                objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("UserSuspended", language);
                                objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objDevicePINLoginTResponse;
                            }
                            // Otherwise the PIN is checked against active, undeleted sub-users. No
                            // match gives InvalidDevicePIN, and a row found here already has
                            // IsDeleted false and IsActive true, so a PIN that matched but failed
                            // another check also ends as InvalidDevicePIN.
                            var checkSuspend = MobileApp_Entities.MobileUserDetails.Where(x => x.DevicePIN == objLoginSubUserRequest.DevicePIN && x.IsDeleted == false && x.IsActive == true && x.Parent_UserId == userId).FirstOrDefault();
                            if (checkSuspend == null)
                            {
                                
                                objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", language);
                                objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                if(checkSuspend.IsDeleted == true && checkSuspend.IsActive == false)
                                {
                                    objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("UserSuspended", language);
                                    objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                    objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                                else 
                                    {
                                    objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", language);
                                    objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                    objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                            }

                                   
                         }
                      }
                    // Receipt configuration is read and copied into the payload on every path that
                    // gets this far. Only the success path has attached that payload to the
                    // response, so failed logins are returned without it.
                    var configdetail = MobileApp_Entities.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                    if (configdetail != null)
                    {
                        objReceiptConfigurationDetail.UserID = configdetail.UserID;
                        objReceiptConfigurationDetail.LoggedInUserName = objLoginSubUserRequest.LoggedInUserName;
                        objReceiptConfigurationDetail.RecConfigId = configdetail.RecConfigId;
                        objReceiptConfigurationDetail.MerchantID = configdetail.MerchantID;
                        objReceiptConfigurationDetail.PhoneNumber = configdetail.PhoneNumber;
                        objReceiptConfigurationDetail.IsReviewGenerationEnable = configdetail.IsReveiwGenerationEnable;
                        objReceiptConfigurationDetail.PostalCode = configdetail.PostalCode;
                        objReceiptConfigurationDetail.BusinessName = configdetail.BusinessName;
                        // A country code of "us" in any letter case is shown as USA; any other
                        // value passes through unchanged.
                        if (configdetail.Country.ToLower() == "us")
                        {
                            objReceiptConfigurationDetail.Country = "USA";
                        }
                        else
                        {
                            objReceiptConfigurationDetail.Country = configdetail.Country;
                        }
                        objReceiptConfigurationDetail.City = configdetail.City;
                        objReceiptConfigurationDetail.Address = configdetail.Address;
                        objReceiptConfigurationDetail.State = configdetail.State;
                        objReceiptConfigurationDetail.CustomFooterText = configdetail.CustomFooterText;
                        objReceiptConfigurationDetail.CustomHeaderText = configdetail.CustomHeaderText;
                        objReceiptConfigurationDetail.CreateDate = configdetail.CreateDate;
                        objReceiptConfigurationDetail.IsAddSpaceReceiptsEnable = configdetail.IsAddSpaceReceiptsEnable;
                        // The barcode flag is filled from the stored QR code flag.
                        objReceiptConfigurationDetail.IsBarcodeEnable = configdetail.IsQRCodeEnable;
                        objReceiptConfigurationDetail.IsCashierNameEnable = configdetail.IsCashierNameEnable;
                        objReceiptConfigurationDetail.IsCustomerInformationEnable = configdetail.IsCustomerInformationEnable;
                        objReceiptConfigurationDetail.IsLineItemsEnable = configdetail.IsLineItemsEnable;
                        objReceiptConfigurationDetail.IsModifierGroupNamesEnable = configdetail.IsModifierGroupNamesEnable;
                        objReceiptConfigurationDetail.Modifiers = configdetail.Modifiers;
                        objReceiptConfigurationDetail.IsOnlineReceiptURLEnable = configdetail.IsOnlineReceiptURLEnable;
                        objReceiptConfigurationDetail.IsOrderNoteEnable = configdetail.IsOrderNoteEnable;
                        objReceiptConfigurationDetail.IsReceiptLogoFlagEnable = configdetail.IsReceiptLogoFlagEnable;
                        objReceiptConfigurationDetail.Modifydate = configdetail.Modifydate;
                        objReceiptConfigurationDetail.RecConfigId = configdetail.RecConfigId;
                        // Both IsPrintReceipt and IsManualReportTransaction take the stored
                        // IsPrintReceipt value.
                        objReceiptConfigurationDetail.IsPrintReceipt = configdetail.IsPrintReceipt;
                        objReceiptConfigurationDetail.IsManualReportTransaction = configdetail.IsPrintReceipt;
                        // A logo path stored in the configuration takes precedence over the one
                        // built from the user's image.
                        if (!string.IsNullOrEmpty(configdetail.ReceiptLogoPath))
                        {
                            objReceiptConfigurationDetail.ReceiptLogoPath = configdetail.ReceiptLogoPath;
                        }
                        else {
                            // The built path joins the bucket path, a merchant id, the Logo folder
                            // and objUser's LogoImagePath, or is left empty when that image path
                            // is empty. A sub-user uses the account row's Parent_UserId and anyone
                            // else uses userId, so both name the merchant; for example, B/ with 42
                            // and a.png gives B/42/Logo/a.png.
                            objReceiptConfigurationDetail.ReceiptLogoPath = objUserDetails.IsSubUser != false ? (string.IsNullOrEmpty(objUser.LogoImagePath) ? string.Empty : backetpath + Convert.ToString(objUserDetails.Parent_UserId) + Logo + "/" + objUser.LogoImagePath) : (!string.IsNullOrEmpty(objUser.LogoImagePath) ? backetpath + userId.ToString() + Logo + "/" + objUser.LogoImagePath : string.Empty);
                        }

                        objReceiptConfigurationDetail.PostalCode = configdetail.PostalCode;
                        objUserLoginResponseData.ReceiptConfigurationDetail = objReceiptConfigurationDetail;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the context, whether from a query, a missing row or
                // SaveChanges, is logged and reported as an InvalidDevicePIN failure. Changes
                // saved before the exception stay saved.
                objDevicePINLoginTResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", language);
                objDevicePINLoginTResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                objDevicePINLoginTResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Every path except the two early returns ends here, with whatever the try or catch
            // block put into the response.
            return objDevicePINLoginTResponse;
        }
    }
}

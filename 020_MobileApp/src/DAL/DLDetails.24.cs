/*
 * Authenticates a mobile login and builds the response that carries the user's profile, a new
 * session token and status strings in the requested language. The request language is normalised
 * first. A first pass can return a list of parent merchant accounts when the email is linked to
 * more than one. Otherwise the code settles the merchant language and the owning user id, seeds
 * configuration rows, and then picks a lookup path by app name and country code. That path tries
 * sub-user rows, then the verification procedure, then the restaurant authorisation procedure. A
 * successful token login writes the token to a tracked row and adds a login-history entry, all
 * through one database context.
 */
using MobileApp.DAL;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Get Login Detail
        /// <summary>
        /// To get login detail based on username and password
        /// </summary>
        /// <param name="userLogin"></param>
        /// <returns></returns>
        public UserLoginResponse UserLogin(UserLoginRequest userLogin)
        {
            // Built up across all branches and returned from every exit, including the catch
            // block, so each failure path only has to set Message, Status and StatusCode before
            // returning.
            UserLoginResponse userLoginResponse = new UserLoginResponse();
            // Holds the parent-account list from the multi-merchant lookup; it is returned
            // directly for multi-merchant emails and later copied onto the final response data in
            // the first app branch.
            UserLoginResponseData uLRD = new UserLoginResponseData();
            List<ParentUserDetails> objParentUserDetails = new List<ParentUserDetails>();
            // The password is encrypted once up front, and every query below compares this
            // encrypted form with the stored Password column or passes it to a procedure, so plain
            // text never reaches the database.
            string userPassword = GenericHandler.GetEncryptedPassword(userLogin.Password);
            // A single GUID string is generated per call; the same value is written both to
            // whichever row receives the session token and to the Token field of the response, so
            // the client and the database hold the same token.
            string devicetokeId = Guid.NewGuid().ToString();
            // Replaced later by the merchant row for the resolved user id; its IsSales and
            // IsPasswordReset values are copied into the success response.
            MerchantBasicInformation mbiDetails = new MerchantBasicInformation();
            // strCountryCode stays empty unless a login detail with a user id is found; an empty
            // code contains neither substring tested per app, so such a login ends with the
            // MerchantIsNotAuthroize failure.
            string strCountryCode = string.Empty, MerchantName = string.Empty;
            ReceiptConfiguration objRcDetail = new ReceiptConfiguration();
            OrderConfiguration objOcDetail = new OrderConfiguration();
            // Resolved later to the parent id for sub-users or the user's own id otherwise; it
            // keys permissions, configuration seeding, cash discounts and the sub-user query.
            int userId = 0;
            // Filled from GetCashDiscountDetails only when a verification row is created or
            // updated for a non-sub-user login.
            GetCashDiscount objExcludeDetail = new GetCashDiscount();
            try
            {
                // One context serves the whole login, so every SaveChanges below commits whatever
                // tracked entities have changed up to that point, and the using block disposes it
                // even when an exception is thrown.
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    // Only "mx" in any casing maps to "ES"; every other value, for example "fr" or
                    // "en", becomes "EN". The request object is overwritten, so all resource
                    // lookups below use these two codes. A null Language throws here and lands in
                    // the catch block.
                    userLogin.Language = userLogin.Language.ToLower() == "mx" ? "ES" : "EN";

                    // The multi-merchant lookup only runs while the caller has not yet chosen a
                    // parent account (ParentUserId 0); a repeated call that supplies a nonzero
                    // ParentUserId goes straight to the single-account path.
                    if (!string.IsNullOrEmpty(userLogin.UserName) && userLogin.UserName != null && userLogin.ParentUserId == 0)
                    {
                        // The procedure returns one row per parent account linked to this email;
                        // the row count decides whether the caller must choose an account.
                        List<USP_GetParentUserList_Result> objusrDetail = _db.USP_GetParentUserList(userLogin.UserName).ToList();
                        if (objusrDetail != null && objusrDetail.Count > 0)
                        {
                            // The password is checked against any active, non-deleted mobile user
                            // row with this email, whichever parent it belongs to. With zero
                            // matches the method returns WrongPassword before any account list is
                            // revealed.
                            int usrList = _db.MobileUserDetails.Where(x => x.EmailId == userLogin.UserName && x.Password == userPassword && x.IsActive == true && x.IsDeleted != true).Count();
                            if (usrList < 1)
                            {
                                userLoginResponse.Message = GenericHandler.GetResourceValue("WrongPassword", userLogin.Language == null ? string.Empty : userLogin.Language);
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return userLoginResponse;
                            }
                            // Null result rows are skipped, so the list can be shorter than the
                            // procedure result.
                            foreach (var item in objusrDetail)
                            {
                                if (item != null)
                                {
                                    objParentUserDetails.Add(new ParentUserDetails() { UserId = item.UserId, MerchantId = item.CreditMerchantID, MerchantBusinessName = item.MerchantBusinessName, UserName = item.UserName, EmailId = item.EmailId });
                                };
                            }
                            // The list can be empty only when every procedure row was null; in
                            // that case ParentUserId stays 0 and the single-account path runs with
                            // it.
                            if (objParentUserDetails != null && objParentUserDetails.Count > 0)
                            {
                                // The first parent is chosen by default, so an email with exactly
                                // one linked account continues in the same call without the client
                                // having to pick one.
                                userLogin.ParentUserId = objParentUserDetails.FirstOrDefault().UserId;
                                uLRD.ParentUserDetails = objParentUserDetails;
                                userLoginResponse.ResponseData = uLRD;
                                // With two or more procedure rows, for example two merchants
                                // sharing one email, the method returns Success with
                                // IsMultiMerchant and the account list but issues no token and
                                // writes nothing.
                                if (objusrDetail.Count > 1)
                                {
                                    uLRD.IsMultiMerchant = true;
                                    uLRD.ParentUserDetails = objParentUserDetails;
                                    userLoginResponse.ResponseData = uLRD;
                                    userLoginResponse.Message = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    return userLoginResponse;
                                }
                            }
                        }
                    }
                    // Fetches the login record for this email under the chosen parent; only the
                    // first row is used and it decides whether the merchant is approved and which
                    // user id is effective.
                    var loginDetail = _db.usp_MultipleMobileMerchantIdByEmailId(userLogin.UserName, userLogin.ParentUserId).FirstOrDefault();
                    // Stays empty unless a merchant row supplies a language; it becomes Language
                    // in the verification and restaurant response shapes.
                    string language = string.Empty;
                    // Separates emails that own an active User account, meaning a merchant, from
                    // emails known only as mobile sub-users, because each kind finds its merchant
                    // row by a different key.
                    var checkExist = _db.User.Any(x => x.EmailId == userLogin.UserName && x.IsActive == true);
                    if (checkExist)
                    {
                        // For a merchant, the merchant row is found by its email address.
                        var mbi = _db.MerchantBasicInformation.Where(x => x.EmailAddress == userLogin.UserName).FirstOrDefault();
                        // A missing merchant language is saved as "EN", but in this branch the
                        // local language variable is left empty when that default is written.
                        if (mbi.Language == null)
                        {
                            mbi.Language = "EN";
                            _db.SaveChanges();
                        }
                        else
                        {
                            language = mbi.Language;
                        }
                        // Looks for this email's mobile row under the same parent so the language
                        // can be copied onto it.
                        var checkMobileUser = _db.MobileUserDetails.Any(x => x.EmailId == userLogin.UserName && x.IsActive == true && x.Parent_UserId == userLogin.ParentUserId);
                        if (checkMobileUser)
                        {
                            var Mobcheck = _db.MobileUserDetails.Where(x => x.EmailId == userLogin.UserName && x.Parent_UserId == userLogin.ParentUserId).FirstOrDefault();
                            // U_Language is only filled when it is null, so a language the mobile
                            // user already chose is kept.
                            if (Mobcheck.U_Language == null)
                            {
                                Mobcheck.U_Language = language;
                                _db.SaveChanges();
                            }
                        }
                        // The response carries the merchant's language, which may be empty on the
                        // branch that has just saved the default.
                        userLoginResponse.Language = language;
                    }
                    else
                    {
                        // For a mobile-only user the merchant is reached through the CreatedBy
                        // value of the mobile row, which is used here as the creating merchant's
                        // user id.
                        int parentUserId = 0;
                        var mobileUserCheck = _db.MobileUserDetails.Where(x => x.EmailId == userLogin.UserName && x.IsActive == true && x.Parent_UserId == userLogin.ParentUserId).FirstOrDefault();
                        // When no active mobile row exists for this email and parent, no language
                        // is set and the response Language stays unset.
                        if (mobileUserCheck != null)
                        {
                            parentUserId = Convert.ToInt32(mobileUserCheck.CreatedBy);
                            var mbi = _db.MerchantBasicInformation.Where(x => x.UserID == parentUserId).FirstOrDefault();
                            // Here the "EN" default is both saved and assigned to the local
                            // language, so the response carries it.
                            if (mbi.Language == null)
                            {
                                mbi.Language = "EN";
                                _db.SaveChanges();
                                language = mbi.Language;
                            }
                            else
                            {
                                language = mbi.Language;
                            }
                            // Same existence check as the merchant branch, but an empty U_Language
                            // is defaulted to "EN" rather than copied from the merchant.
                            var checkMobileUser = _db.MobileUserDetails.Any(x => x.EmailId == userLogin.UserName && x.IsActive == true && x.Parent_UserId == userLogin.ParentUserId);
                            if (checkMobileUser)
                            {
                                var Mobcheck = _db.MobileUserDetails.Where(x => x.EmailId == userLogin.UserName && x.Parent_UserId == userLogin.ParentUserId).FirstOrDefault();
                                if (Mobcheck.U_Language == null)
                                {
                                    Mobcheck.U_Language = "EN";
                                    _db.SaveChanges();
                                }
                            }
                            userLoginResponse.Language = language;
                        }
                    }
                    // A login record whose UserId is null means the merchant is not approved,
                    // which ends with the MerchantNotApproved failure in the matching else.
                    if (loginDetail.UserId != null)
                    {
                        if (!object.Equals(loginDetail, null))
                        {
                            // Sub-users act under their parent, so permissions, configuration and
                            // merchant details use the parent's id; for example a sub-user with
                            // UserId 42 and Parent_UserId 7 resolves to userId 7.
                            if (loginDetail.IsSubUser == true)
                            {
                                userId = Convert.ToInt32(loginDetail.Parent_UserId);
                            }
                            else
                            {
                                userId = Convert.ToInt32(loginDetail.UserId);
                            }
                            // Merchant row for the resolved id; it supplies IsSales and
                            // IsPasswordReset for the success response.
                            mbiDetails = _db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                            // Only the merchant name from GetMerchantDetails is used; a null
                            // result leaves MerchantName empty.
                            MerchantInfo mi = GetMerchantDetails(userId, false);
                            if (!object.Equals(mi, null))
                            {
                                MerchantName = mi.MerchantName;
                            }

                            // When the record has both a positive own id and a positive parent id,
                            // the parent's country code is used; otherwise the record's own id is
                            // used, so sub-users inherit the parent's country.
                            if (loginDetail.UserId > 0 && loginDetail.Parent_UserId > 0)
                            {
                                strCountryCode = setCountryCode(loginDetail.Parent_UserId, _db);
                            }
                            else
                            {
                                strCountryCode = setCountryCode(loginDetail.UserId, _db);
                            }
                            // Computed once and copied into every response shape below, and
                            // reapplied after the response is built.
                            userLogin.IsRetail = CheckIsRetail(userId, _db);
                            // Role permissions are passed to the procedure on every login for a
                            // positive user id, before any app or country check.
                            if (userId > 0)
                            {
                                _db.usp_InsertRolePermission(userId, true);
                            }

                            //Add Receipt Configuration if not added
                            objRcDetail = _db.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                            // A receipt configuration is created only when none exists for this
                            // user, so repeated logins do not duplicate it; this happens before
                            // the app check and so also for logins that later fail.
                            if (objRcDetail == null)
                            {
                                _db.usp_Insert_ReceiptConfiguration(userId, loginDetail.MerchantId, false);
                            }

                            //Add order Configuration if not added
                            objOcDetail = _db.OrderConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                            // Same create-if-missing rule for the order configuration, keyed by
                            // the resolved user id.
                            if (objOcDetail == null)
                            {
                                _db.usp_Insert_OrderConfiguration(userId);
                            }
                        }
                        // A request without AppName ends with the InvaildUser failure; login data
                        // is only returned for the app names tested below.
                        if (!string.IsNullOrEmpty(userLogin.AppName))
                        {
                            // App names are matched as case-insensitive substrings and this test
                            // runs first, so a name containing both this text and one of the
                            // second branch's texts takes this branch.
                            if (userLogin.AppName.ToLower().Contains("quadelio"))
                            {
                                // get data from mobileuserdetails table
                                if (strCountryCode.ToLower().Contains("us"))
                                {
                                    //if set password is done by subuser in which isAlreadyActivated will be true is handled here
                                    userLoginResponse.ResponseData = (from x in _db.MobileUserDetails
                                                                      where x.EmailId.ToLower().Equals(userLogin.UserName.ToLower()) &&
                                                                      x.Password == userPassword && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userId && x.IsAlreadyActivated
                                                                      select new UserLoginResponseData
                                                                      {
                                                                          // The sub-user lookup needs a case-insensitive email
                                                                          // match, the exact encrypted password, an active and
                                                                          // non-deleted row, the resolved parent id and
                                                                          // IsAlreadyActivated; this shape sets IsSubUser true
                                                                          // and uses the request language.
                                                                          Address = x.Address,
                                                                          EmailId = x.EmailId,
                                                                          FirstName = x.FirstName,
                                                                          LastName = x.LastName,
                                                                          MiddleName = x.MiddleName,
                                                                          MerchantId = x.MerchantID,
                                                                          UserId = x.SubUserId,
                                                                          IsAdmin = false,
                                                                          CountryCode = strCountryCode,
                                                                          PhoneNumber = x.PhoneNumber,
                                                                          DeviceUUID = x.DeviceUUID,
                                                                          Parent_MerchantId = (x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId),
                                                                          OTP = x.OTP,
                                                                          IsOTPVerified = x.IsOTPVerified,
                                                                          IsSubUser = true,
                                                                          IsEmailAdded = x.IsEmailAdded,
                                                                          IsPhoneAdded = x.IsPhoneAdded,
                                                                          Language = userLogin.Language,
                                                                          AlternateEmailId = x.AlternateEmailId,
                                                                          AlternateMobileNumber = x.AlternateMobileNumber,
                                                                          UserName = x.EmailId,
                                                                          Parent_UserId = x.Parent_UserId,
                                                                          CompanyId = x.CompanyId,
                                                                          EmployeeId = x.EmployeeId,
                                                                          TimeSheetId = x.TimeSheetId,
                                                                          IsDeviceVerified = x.IsDeviceVerified ?? false,
                                                                          IsRetail = userLogin.IsRetail
                                                                      }).FirstOrDefault();

                                    // When no sub-user matches, the verification procedure is
                                    // tried with the same email, password and parent id; its
                                    // result is always marked as a non-sub-user, and Parent_UserId
                                    // is 0 unless the procedure's IsSubUser is nonzero.
                                    if (object.Equals(userLoginResponse.ResponseData, null))
                                    {
                                        // Get User Details from MobileUserverification table

                                        //get data when subuser set password and can login  if subuser
                                        userLoginResponse.ResponseData = _db.usp_GetMobileUserVerificationDetailsByEmailId(userLogin.UserName.ToLower(), userPassword, string.Empty, userId).Select(x => new UserLoginResponseData
                                        {
                                            Address = x.Address == null ? string.Empty : x.Address,
                                            EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                            FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                            LastName = x.LastName == null ? string.Empty : x.LastName,
                                            MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                            MerchantId = x.CreditMerchantId == null ? string.Empty : x.CreditMerchantId,
                                            UserId = x.UserId,
                                            IsAdmin = Convert.ToBoolean(x.IsAdmin),
                                            IsOwner = Convert.ToBoolean(x.IsOwner),
                                            CountryCode = strCountryCode,
                                            PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                            DeviceUUID = x.DeviceUUID,
                                            OTP = x.OTP == null ? string.Empty : x.OTP,
                                            IsOTPVerified = Convert.ToBoolean(x.IsOTPVerified),
                                            IsSubUser = false,
                                            Language = language,
                                            Parent_MerchantId = x.Parent_MerchantId,
                                            Parent_UserId = x.IsSubUser == 0 ? 0 : x.Parent_Userid,
                                            UserName = x.EmailId,
                                            RoleID = x.RoleId.Value,
                                            IsActive = x.IsActive,
                                            IsDeviceVerified = Convert.ToBoolean(x.IsDeviceVerified),
                                            IsRetail = userLogin.IsRetail,
                                            DevicePIN = Convert.ToString(x.DevicePIN),
                                            IsPinGenerate = Convert.ToBoolean(x.IsPinGenerate)
                                        }).FirstOrDefault();
                                    }

                                    // Any match from either lookup issues a token and records the
                                    // login; when both lookups miss, the restaurant procedure is
                                    // tried as a last resort.
                                    if (!object.Equals(userLoginResponse.ResponseData, null))
                                    {
                                        // Placeholders that are replaced by tracked rows inside
                                        // the branches below.
                                        MobileUserDetails MUD = new MobileUserDetails();

                                        MobileUserVerification MUV = new MobileUserVerification();
                                        // Non-sub-users keep their session token in
                                        // MobileUserVerification, keyed by their own user id.
                                        if (userLoginResponse.ResponseData.IsSubUser == false)
                                        {
                                            //check for user if it is active or deactivated
                                            int userExist = _db.User.Where(x => x.UserId == userLoginResponse.ResponseData.UserId && x.IsActive).Count();

                                            // The token is issued only when an active User row
                                            // exists for the returned user id.
                                            if (userExist > 0)
                                            {
                                                MUV = _db.MobileUserVerification.Where(x => x.UserId == userLoginResponse.ResponseData.UserId).FirstOrDefault();

                                                // IsPinGenerate is taken from whether a DevicePIN
                                                // value exists, overriding the flag the procedure
                                                // returned; this value is also saved onto the User
                                                // row when a verification row already exists.
                                                if (userLoginResponse.ResponseData.DevicePIN != null)
                                                {
                                                    userLoginResponse.ResponseData.IsPinGenerate = true;
                                                }
                                                else
                                                {
                                                    userLoginResponse.ResponseData.IsPinGenerate = false;
                                                }

                                                // When there is no verification row yet, one is
                                                // created carrying the token, device, language,
                                                // notification settings and cash-discount values.
                                                if (object.Equals(MUV, null))
                                                {
                                                    MobileUserVerification obj = new MobileUserVerification();
                                                    // Discount values are copied only when details are
                                                    // found; a null result leaves them at the entity's
                                                    // defaults.
                                                    objExcludeDetail = GetCashDiscountDetails(userId, _db);
                                                    if (objExcludeDetail != null)
                                                    {
                                                        obj.UpdatedCountryCode = objExcludeDetail.CountryCode;
                                                        obj.DiscountOnCash = objExcludeDetail.DiscountOnCash;
                                                        obj.ActualDiscount = objExcludeDetail.ActualDiscount;
                                                        // A null discount-apply flag is stored as false.
                                                        obj.IsDiscountApply = objExcludeDetail.ISDiscountApply.GetValueOrDefault();
                                                    }
                                                    obj.NotificationEmailId = userLogin.Email == null ? string.Empty : userLogin.Email;
                                                    obj.IsNotification = true;
                                                    obj.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                                    obj.UserId = userLoginResponse.ResponseData.UserId;
                                                    // The chained assignment puts the same GUID on the
                                                    // new row and on the response.
                                                    obj.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                                    obj.TokenCreatedDate = DateTime.UtcNow;
                                                    obj.IsActiveToken = true;
                                                    obj.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;
                                                    _db.MobileUserVerification.Add(obj);
                                                    // The new row is saved straight away; the later save
                                                    // in this branch then has nothing new to write from
                                                    // here.
                                                    _db.SaveChanges();
                                                }
                                                else
                                                {
                                                    // The existing tracked row is updated in place and
                                                    // persisted by the save that follows this if-else.
                                                    MUV.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                                    var us = _db.User.Where(x => x.UserId == userLoginResponse.ResponseData.UserId && x.IsActive).FirstOrDefault();
                                                    // The PIN flag is mirrored onto the active User row
                                                    // so that table matches the response.
                                                    us.IsPinGenerate = userLoginResponse.ResponseData.IsPinGenerate;
                                                    MUV.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                                    MUV.TokenCreatedDate = DateTime.UtcNow;
                                                    MUV.IsActiveToken = true;
                                                    MUV.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;

                                                    // The notification email is only filled when empty,
                                                    // so an address set earlier is never overwritten by
                                                    // the request.
                                                    if (String.IsNullOrEmpty(MUV.NotificationEmailId))
                                                    {
                                                        MUV.NotificationEmailId = userLogin.Email == null ? string.Empty : userLogin.Email;
                                                        MUV.IsNotification = true;
                                                    }
                                                    // Cash-discount values are refreshed on every login
                                                    // for an existing row, not just on creation.
                                                    objExcludeDetail = GetCashDiscountDetails(userId, _db);
                                                    if (objExcludeDetail != null)
                                                    {
                                                        MUV.UpdatedCountryCode = objExcludeDetail.CountryCode;
                                                        MUV.DiscountOnCash = objExcludeDetail.DiscountOnCash;
                                                        MUV.ActualDiscount = objExcludeDetail.ActualDiscount;
                                                        MUV.IsDiscountApply = objExcludeDetail.ISDiscountApply.GetValueOrDefault();
                                                    }
                                                }
                                                // One save commits the verification row changes and
                                                // the User PIN flag together.
                                                _db.SaveChanges();
                                            }
                                        }
                                        // Sub-users keep their token on their MobileUserDetails
                                        // row, found by SubUserId among active, non-deleted rows,
                                        // with TokenStatus in place of IsActiveToken.
                                        if (userLoginResponse.ResponseData.IsSubUser == true)
                                        {
                                            MUD = _db.MobileUserDetails.Where(x => x.SubUserId == userLoginResponse.ResponseData.UserId && x.IsActive && x.IsDeleted == false).FirstOrDefault();
                                            MUD.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                            MUD.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                            MUD.TokenCreatedDate = DateTime.UtcNow;
                                            MUD.TokenStatus = true;
                                            MUD.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;
                                            _db.SaveChanges();
                                        }
                                        // These fields are set after the token writes so every
                                        // response shape from either lookup ends with the same
                                        // merchant-level values.
                                        userLoginResponse.ResponseData.IsRetail = userLogin.IsRetail;
                                        // The parent list is null unless the multi-merchant lookup
                                        // ran and found exactly one account.
                                        userLoginResponse.ResponseData.ParentUserDetails = uLRD.ParentUserDetails;
                                        userLoginResponse.ResponseData.MerchantName = MerchantName;
                                        userLoginResponse.ResponseData.IsSales = Convert.ToBoolean(mbiDetails.IsSales);
                                        userLoginResponse.ResponseData.IsPasswordReset = mbiDetails.IsPasswordReset;
                                        userLoginResponse.ResponseData.DeviceUUID = userLogin.DeviceUUID;
                                        // Status is localised with the response's own Language:
                                        // the request language for sub-users, or the merchant
                                        // language, possibly empty, for verification results.
                                        userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLoginResponse.ResponseData == null ? string.Empty : userLoginResponse.ResponseData.Language);
                                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        // In this app branch a successful login returns an empty
                                        // Message.
                                        userLoginResponse.Message = string.Empty;

                                        // Each successful token login adds one history row with
                                        // UTC timestamps, the device details from the request and
                                        // the sub-user flag; empty request values are stored as
                                        // empty strings.
                                        MobileUserloginHistory MULH = new MobileUserloginHistory();
                                        MULH.ApplicationVersion = userLogin.ApplicationVersion == null ? string.Empty : userLogin.ApplicationVersion;
                                        MULH.CreateDate = DateTime.UtcNow;
                                        MULH.Device = userLogin.OperatingSystem == null ? string.Empty : userLogin.OperatingSystem;
                                        MULH.LoggedinDateTime = DateTime.UtcNow;
                                        MULH.UserId = userLoginResponse.ResponseData.UserId;
                                        MULH.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                        MULH.IsSubuser = userLoginResponse.ResponseData.IsSubUser;
                                        MULH.DeviceVersion = userLogin.SystemVersion == null ? string.Empty : userLogin.SystemVersion;
                                        _db.MobileUserloginHistory.Add(MULH);
                                        _db.SaveChanges();
                                    }
                                    else
                                    {
                                        // Last resort for accounts found by neither lookup: this
                                        // path issues no token and writes no history, and it
                                        // returns fixed values for owner, role 1, OTP, device
                                        // verification and PIN generation.
                                        userLoginResponse.ResponseData = _db.usp_AuthorizeRestaurantUserByEmailId(userLogin.UserName.ToLower(), userPassword).Select(x => new UserLoginResponseData
                                        {
                                            Address = x.Address == null ? string.Empty : x.Address,
                                            EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                            FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                            LastName = x.LastName == null ? string.Empty : x.LastName,
                                            MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                            MerchantId = x.CreditMerchantID == null ? string.Empty : x.CreditMerchantID,
                                            UserId = x.UserId == 0 ? 0 : x.UserId,
                                            IsAdmin = Convert.ToBoolean(x.IsAdmin),
                                            IsOwner = true,
                                            CountryCode = strCountryCode,
                                            PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                            DeviceUUID = null,
                                            OTP = null,
                                            IsOTPVerified = true,
                                            IsSubUser = false,
                                            Language = language,
                                            Parent_MerchantId = x.CreditMerchantID,
                                            Parent_UserId = x.UserId == 0 ? 0 : x.UserId,
                                            UserName = x.EmailId == null ? string.Empty : x.EmailId,
                                            RoleID = 1,
                                            IsActive = x.IsActive,
                                            IsDeviceVerified = true,
                                            DevicePIN = null,
                                            IsRetail = userLogin.IsRetail,
                                            IsPinGenerate = true
                                        }).FirstOrDefault();



                                        // When the restaurant procedure also returns nothing, the
                                        // login fails with the accountSuspended message rather
                                        // than a password message.
                                        if (object.Equals(userLoginResponse.ResponseData, null))
                                        {
                                            userLoginResponse.Message = GenericHandler.GetResourceValue("accountSuspended", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        }
                                        else
                                        {
                                            userLoginResponse.Message = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        }
                                    }
                                }
                                else
                                {
                                    // A country code without the tested substring, including an
                                    // empty one, ends with MerchantIsNotAuthroize after the
                                    // permission and configuration steps have already run.
                                    userLoginResponse.Message = GenericHandler.GetResourceValue("MerchantIsNotAuthroize", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return userLoginResponse;
                                }
                            }
                            else if (userLogin.AppName.ToLower().Contains("belviria") || userLogin.AppName.ToLower().Contains("allied"))
                            {
                                // The second app family is only allowed for country codes
                                // containing this substring; all other codes fail with
                                // MerchantIsNotAuthroize.
                                if (strCountryCode.ToLower().Contains("pr"))
                                {
                                    //get login detail from mobileuser
                                    userLoginResponse.ResponseData = (from x in _db.MobileUserDetails
                                                                      where x.EmailId.ToLower().Equals(userLogin.UserName.ToLower()) &&
                                                                      x.Password == userPassword && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userId && x.IsAlreadyActivated
                                                                      select new UserLoginResponseData
                                                                      {
                                                                          // Same sub-user conditions as the first branch,
                                                                          // except Language here comes from the merchant
                                                                          // rather than from the request.
                                                                          Address = x.Address,
                                                                          EmailId = x.EmailId,
                                                                          FirstName = x.FirstName,
                                                                          LastName = x.LastName,
                                                                          MiddleName = x.MiddleName,
                                                                          MerchantId = x.MerchantID,
                                                                          UserId = x.SubUserId,
                                                                          IsAdmin = false,
                                                                          CountryCode = strCountryCode,
                                                                          PhoneNumber = x.PhoneNumber,
                                                                          DeviceUUID = x.DeviceUUID,
                                                                          Parent_MerchantId = (x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId),
                                                                          OTP = x.OTP,
                                                                          IsOTPVerified = x.IsOTPVerified,
                                                                          IsSubUser = true,
                                                                          IsEmailAdded = x.IsEmailAdded,
                                                                          IsPhoneAdded = x.IsPhoneAdded,
                                                                          Language = language,
                                                                          AlternateEmailId = x.AlternateEmailId,
                                                                          AlternateMobileNumber = x.AlternateMobileNumber,
                                                                          UserName = x.EmailId,
                                                                          Parent_UserId = x.Parent_UserId,
                                                                          CompanyId = x.CompanyId,
                                                                          EmployeeId = x.EmployeeId,
                                                                          TimeSheetId = x.TimeSheetId,
                                                                          IsRetail = userLogin.IsRetail,
                                                                          IsDeviceVerified = x.IsDeviceVerified ?? false

                                                                      }).FirstOrDefault();


                                    // Fallback to the verification procedure with the same
                                    // arguments and mapping as the first branch.
                                    if (object.Equals(userLoginResponse.ResponseData, null))
                                    {
                                        // Get login detail from mobile verification table

                                        //if subuser created a password and logged in
                                        userLoginResponse.ResponseData = _db.usp_GetMobileUserVerificationDetailsByEmailId(userLogin.UserName.ToLower(), userPassword, string.Empty, userId).Select(x => new UserLoginResponseData
                                        {
                                            Address = x.Address == null ? string.Empty : x.Address,
                                            EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                            FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                            LastName = x.LastName == null ? string.Empty : x.LastName,
                                            MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                            MerchantId = x.CreditMerchantId == null ? string.Empty : x.CreditMerchantId,
                                            UserId = x.UserId,
                                            IsAdmin = Convert.ToBoolean(x.IsAdmin),
                                            IsOwner = Convert.ToBoolean(x.IsOwner),
                                            CountryCode = strCountryCode,
                                            PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                            DeviceUUID = x.DeviceUUID,
                                            OTP = x.OTP == null ? string.Empty : x.OTP,
                                            IsOTPVerified = Convert.ToBoolean(x.IsOTPVerified),
                                            IsSubUser = false,
                                            Language = language,
                                            Parent_MerchantId = x.Parent_MerchantId,
                                            Parent_UserId = x.IsSubUser == 0 ? 0 : x.Parent_Userid,
                                            UserName = x.EmailId,
                                            RoleID = x.RoleId.Value,
                                            IsActive = x.IsActive,
                                            IsDeviceVerified = Convert.ToBoolean(x.IsDeviceVerified),
                                            DevicePIN = Convert.ToString(x.DevicePIN),
                                            IsRetail = userLogin.IsRetail,
                                            IsPinGenerate = Convert.ToBoolean(x.IsPinGenerate)

                                        }).FirstOrDefault();
                                    }

                                    // Token issuance and history follow the same rules as the
                                    // first branch; this branch does not copy the parent-account
                                    // list onto the response.
                                    if (!object.Equals(userLoginResponse.ResponseData, null))
                                    {
                                        MobileUserDetails MUD = new MobileUserDetails();

                                        MobileUserVerification MUV = new MobileUserVerification();
                                        if (userLoginResponse.ResponseData.IsSubUser == false)
                                        {

                                            // As before, only an active User row lets a
                                            // verification row be created or updated.
                                            int userExist = _db.User.Where(x => x.UserId == userLoginResponse.ResponseData.UserId && x.IsActive).Count();
                                            if (userExist > 0)
                                            {
                                                MUV = _db.MobileUserVerification.Where(x => x.UserId == userLoginResponse.ResponseData.UserId).FirstOrDefault();

                                                // PIN flag derived from DevicePIN presence, as in
                                                // the first branch.
                                                if (userLoginResponse.ResponseData.DevicePIN != null)
                                                {
                                                    userLoginResponse.ResponseData.IsPinGenerate = true;
                                                }
                                                else
                                                {
                                                    userLoginResponse.ResponseData.IsPinGenerate = false;
                                                }
                                                // Creates the verification row with token, device,
                                                // language, notification and discount values when
                                                // none exists.
                                                if (object.Equals(MUV, null))
                                                {
                                                    MobileUserVerification obj = new MobileUserVerification();
                                                    objExcludeDetail = GetCashDiscountDetails(userId, _db);
                                                    if (objExcludeDetail != null)
                                                    {
                                                        obj.UpdatedCountryCode = objExcludeDetail.CountryCode;
                                                        obj.DiscountOnCash = objExcludeDetail.DiscountOnCash;
                                                        obj.ActualDiscount = objExcludeDetail.ActualDiscount;
                                                        obj.IsDiscountApply = objExcludeDetail.ISDiscountApply.GetValueOrDefault();
                                                    }
                                                    obj.NotificationEmailId = userLogin.Email == null ? string.Empty : userLogin.Email;
                                                    obj.IsNotification = true;
                                                    obj.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                                    obj.UserId = userLoginResponse.ResponseData.UserId;
                                                    obj.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                                    obj.TokenCreatedDate = DateTime.UtcNow;
                                                    obj.IsActiveToken = true;
                                                    obj.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;
                                                    _db.MobileUserVerification.Add(obj);
                                                    // Saved immediately, so the new row exists before
                                                    // the response fields are filled.
                                                    _db.SaveChanges();
                                                }
                                                else
                                                {
                                                    // An existing row gets the new device, token and
                                                    // language; the save after the if-else commits it
                                                    // together with the User PIN flag.
                                                    MUV.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                                    var us = _db.User.Where(x => x.UserId == userLoginResponse.ResponseData.UserId && x.IsActive).FirstOrDefault();
                                                    us.IsPinGenerate = userLoginResponse.ResponseData.IsPinGenerate;
                                                    MUV.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                                    MUV.TokenCreatedDate = DateTime.UtcNow;
                                                    MUV.IsActiveToken = true;
                                                    MUV.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;

                                                    // An existing notification address is kept; only an
                                                    // empty one is replaced by the request's email.
                                                    if (String.IsNullOrEmpty(MUV.NotificationEmailId))
                                                    {
                                                        MUV.NotificationEmailId = userLogin.Email == null ? string.Empty : userLogin.Email;
                                                        MUV.IsNotification = true;
                                                    }
                                                    // Discount values are refreshed on each login for an
                                                    // existing row.
                                                    objExcludeDetail = GetCashDiscountDetails(userId, _db);
                                                    if (objExcludeDetail != null)
                                                    {
                                                        MUV.UpdatedCountryCode = objExcludeDetail.CountryCode;
                                                        MUV.DiscountOnCash = objExcludeDetail.DiscountOnCash;
                                                        MUV.ActualDiscount = objExcludeDetail.ActualDiscount;
                                                        MUV.IsDiscountApply = objExcludeDetail.ISDiscountApply.GetValueOrDefault();
                                                    }
                                                }
                                                // Commits the updated verification row and the User
                                                // change.
                                                _db.SaveChanges();
                                            }
                                        }
                                        if (userLoginResponse.ResponseData.IsSubUser == true)
                                        {
                                            // Sub-user token stored on the active, non-deleted
                                            // MobileUserDetails row matched by SubUserId.
                                            MUD = _db.MobileUserDetails.Where(x => x.SubUserId == userLoginResponse.ResponseData.UserId && x.IsActive && x.IsDeleted == false).FirstOrDefault();
                                            MUD.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                            MUD.Token = userLoginResponse.ResponseData.Token = devicetokeId;
                                            MUD.TokenCreatedDate = DateTime.UtcNow;
                                            MUD.TokenStatus = true;
                                            MUD.U_Language = userLogin.Language == null ? string.Empty : userLogin.Language;
                                            _db.SaveChanges();
                                        }
                                        // Merchant-level fields are applied after the token
                                        // writes, as in the first branch.
                                        userLoginResponse.ResponseData.IsRetail = userLogin.IsRetail;
                                        userLoginResponse.ResponseData.MerchantName = MerchantName;
                                        userLoginResponse.ResponseData.DeviceUUID = userLogin.DeviceUUID;
                                        userLoginResponse.ResponseData.MerchantName = MerchantName;
                                        userLoginResponse.ResponseData.IsSales = Convert.ToBoolean(mbiDetails.IsSales);
                                        userLoginResponse.ResponseData.IsPasswordReset = mbiDetails.IsPasswordReset;
                                        // Status uses the response's Language, while Message uses
                                        // the request language.
                                        userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLoginResponse.ResponseData == null ? string.Empty : userLoginResponse.ResponseData.Language);
                                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        // Unlike the first branch, a successful login here returns
                                        // a localised Success message.
                                        userLoginResponse.Message = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);

                                        // One history row per successful token login, as in the
                                        // first branch.
                                        MobileUserloginHistory MULH = new MobileUserloginHistory();
                                        MULH.ApplicationVersion = userLogin.ApplicationVersion == null ? string.Empty : userLogin.ApplicationVersion;
                                        MULH.CreateDate = DateTime.UtcNow;
                                        MULH.Device = userLogin.OperatingSystem == null ? string.Empty : userLogin.OperatingSystem;
                                        MULH.LoggedinDateTime = DateTime.UtcNow;
                                        MULH.UserId = userLoginResponse.ResponseData.UserId;
                                        MULH.DeviceUUID = userLogin.DeviceUUID == null ? string.Empty : userLogin.DeviceUUID;
                                        MULH.IsSubuser = userLoginResponse.ResponseData.IsSubUser;
                                        MULH.DeviceVersion = userLogin.SystemVersion == null ? string.Empty : userLogin.SystemVersion;
                                        _db.MobileUserloginHistory.Add(MULH);
                                        _db.SaveChanges();
                                    }
                                    else
                                    {
                                        // This projection does not set UserId, so the response
                                        // keeps the default UserId of UserLoginResponseData while
                                        // Parent_UserId carries the procedure's user id; IsAdmin
                                        // is true only when the procedure's flag is exactly true.
                                        userLoginResponse.ResponseData = _db.usp_AuthorizeRestaurantUserByEmailId(userLogin.UserName.ToLower(), userPassword).Select(x => new UserLoginResponseData
                                        {
                                            Address = x.Address == null ? string.Empty : x.Address,
                                            EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                            FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                            LastName = x.LastName == null ? string.Empty : x.LastName,
                                            MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                            MerchantId = x.CreditMerchantID == null ? string.Empty : x.CreditMerchantID,
                                            IsAdmin = Convert.ToBoolean(x.IsAdmin == true ? 1 : 0),
                                            IsOwner = true,
                                            CountryCode = strCountryCode,
                                            PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                            DeviceUUID = null,
                                            OTP = null,
                                            IsOTPVerified = true,
                                            IsSubUser = false,
                                            Language = language,
                                            Parent_MerchantId = x.CreditMerchantID,
                                            Parent_UserId = x.UserId,
                                            UserName = x.EmailId,
                                            RoleID = 1,
                                            IsActive = x.IsActive,
                                            IsDeviceVerified = true,
                                            DevicePIN = null,
                                            IsRetail = userLogin.IsRetail,
                                            IsPinGenerate = true
                                        }).FirstOrDefault();



                                        // No restaurant match either gives the accountSuspended
                                        // failure.
                                        if (object.Equals(userLoginResponse.ResponseData, null))
                                        {
                                            userLoginResponse.Message = GenericHandler.GetResourceValue("accountSuspended", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        }
                                        else
                                        {
                                            // A restaurant match returns Success with no token and
                                            // no history row.
                                            userLoginResponse.Message = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLogin.Language == null ? string.Empty : userLogin.Language);
                                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        }
                                    }
                                }
                                else
                                {
                                    // Country codes without the tested substring are refused for
                                    // the second app family.
                                    userLoginResponse.Message = GenericHandler.GetResourceValue("MerchantIsNotAuthroize", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                                    userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return userLoginResponse;
                                }
                            }
                        }
                        else
                        {
                            // Reached when AppName is null or empty.
                            userLoginResponse.Message = GenericHandler.GetResourceValue("InvaildUser", userLogin.Language == null ? string.Empty : userLogin.Language);
                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return userLoginResponse;
                        }
                    }
                    else
                    {
                        // Reached when the login record has no user id; no configuration was
                        // seeded in this case.
                        userLoginResponse.Message = GenericHandler.GetResourceValue("MerchantNotApproved", userLogin.Language == null ? string.Empty : userLogin.Language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return userLoginResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whatever its cause, is reported to the client as WrongPassword
                // and logged; changes already saved before the exception stay committed.
                userLoginResponse.Message = GenericHandler.GetResourceValue("WrongPassword", userLogin.Language == null ? string.Empty : userLogin.Language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLogin.Language == null ? string.Empty : userLogin.Language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Reached after success, after the restaurant fallback, or after the catch block;
            // early failures return before this.
            return userLoginResponse;
        }
        #endregion
    }
}

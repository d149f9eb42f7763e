/*
 * Implements user-account operations of a mobile service over an Entity Framework context: storing
 * a device PIN, listing sub-users, confirming an account by OTP, setting a password, deleting,
 * activating and suspending sub-user rows, and serving and checking security questions. Each
 * public method opens its own MobileApp_Entities context for the call and disposes it before
 * returning. Several methods first resolve the caller through
 * usp_MultipleMobileMerchantIdByEmailId and use GetUserLanguage to pick the language for messages.
 * Results go back as response objects whose Message and Status are resource strings from
 * GenericHandler and whose StatusCode is a success or failed constant. Exceptions raised inside
 * each try block are logged through ErrorLogging and turned into a failed response rather than
 * rethrown.
 */
using System;
using System.Linq;
using System.Data.Entity;
using MobileApp.Model;
using Newtonsoft.Json;
using static MobileApp.Utility.MobileAppStaticValue;
using System.ServiceModel;
using System.Net.Http;
using System.ServiceModel.Web;
using Newtonsoft.Json.Linq;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Stores the requested PIN on the caller's User row and reports the outcome. The caller is
        /// found by login name and parent id. For a sub-user, sub-user rows under the same parent
        /// are checked first for the same PIN, and a match ends the call without saving. Otherwise
        /// the User row matching the caller's UserId and the request's IsActive is updated, and the
        /// response carries that row's identity. If the first lookup finds no caller, the response
        /// is returned with only the empty ResponseData and no Message, Status or StatusCode set.
        /// </summary>
        public UserDevicePinResponse GenerateUserDevicePIN(UserDevicePinrequest DevicePINRequest)
        {
            var userDevicePinResponse = new UserDevicePinResponse();
            // ResponseData is pre-filled with an empty data object, so the early return, the
            // failure branch and the catch all return non-null data.
            userDevicePinResponse.ResponseData = new UserDevicepinResponseData();
            // Kept apart from the response and attached only when the save succeeded, so failure
            // responses carry the empty object from the line above.
            var userDevicepinResponseData = new UserDevicepinResponseData();
            // A null request language becomes an empty string; it is used only until the caller's
            // stored language replaces it.
            string language = DevicePINRequest.Language == null ? string.Empty : DevicePINRequest.Language;
            bool isuserFound = false;
            // For a sub-user this becomes the parent's id, or 0 when the parent id is null;
            // otherwise it is the caller's own id. It scopes the existing-PIN check below.
            Int32? userid = 0;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    // Only the first row the procedure returns is used.
                    var user = entities.usp_MultipleMobileMerchantIdByEmailId(DevicePINRequest.LoggedInUserName, DevicePINRequest.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(user, null))
                    {
                        // From here on the caller's stored language takes precedence over the
                        // request's, including for the messages in the catch block.
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));

                        if (user.IsSubUser == true) { userid = user.Parent_UserId ?? 0; }
                        else { userid = user.UserId; }

                        if (user.IsSubUser == true)
                        {
                            // A row counts only when DevicePIN matches, IsActive equals the
                            // request's flag rather than a fixed true, Parent_UserId equals the
                            // parent id and IsDeleted is false. Example: a sub-user whose parent
                            // is 7 asks for PIN 1234; any non-deleted row with Parent_UserId 7,
                            // that PIN and the same IsActive value returns here with nothing
                            // saved.
                            if ((entities.MobileUserDetails.Where(x => x.DevicePIN == DevicePINRequest.DevicePIN && x.IsActive == DevicePINRequest.IsActive && x.Parent_UserId == userid && x.IsDeleted == false)).Any())
                            {
                                userDevicePinResponse.Message = GenericHandler.GetResourceValue("DevicePINGenerated", language);
                                userDevicePinResponse.Status = GenericHandler.GetResourceValue("falied", language);
                                userDevicePinResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                return userDevicePinResponse;
                            }
                        }

                        // Same procedure and arguments as the first lookup; its UserId selects the
                        // User row to update.
                        var objUserDetails = entities.usp_MultipleMobileMerchantIdByEmailId(DevicePINRequest.LoggedInUserName, DevicePINRequest.ParentUserId).FirstOrDefault();
                        if (objUserDetails != null)
                        {
                            // The IsActive filter takes the request's flag, so a request with
                            // IsActive false can only match an inactive User row.
                            var objResponse = entities.User.Where(x => x.UserId == objUserDetails.UserId && x.IsActive == DevicePINRequest.IsActive).FirstOrDefault();
                            if (objResponse != null)
                            {
                                // DevicePIN and IsPinGenerate are written together and persisted
                                // in a single SaveChanges.
                                objResponse.DevicePIN = DevicePINRequest.DevicePIN;
                                objResponse.IsPinGenerate = true;
                                entities.SaveChanges();
                                userDevicepinResponseData.DevicePINCreated = true;
                                userDevicepinResponseData.UserId = objResponse.UserId;
                                userDevicepinResponseData.EmailId = objResponse.EmailId;
                                userDevicepinResponseData.IsPinGenerate = true;
                                userDevicepinResponseData.UserName = objResponse.UserName;
                                userDevicepinResponseData.IsActive = objResponse.IsActive;
                                userDevicepinResponseData.IsDevicePINVarified = false;
                                // Set only after SaveChanges has returned, so an exception during
                                // the save goes to the catch with isuserFound still false.
                                isuserFound = true;
                            }
                        }

                        if (isuserFound)
                        {
                            userDevicePinResponse.ResponseData = userDevicepinResponseData;
                            userDevicePinResponse.Message = GenericHandler.GetResourceValue("Success", language);
                            userDevicePinResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            userDevicePinResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // Reached when the second lookup returns nothing or no User row
                            // matches both the UserId and the request's IsActive value.
                            userDevicePinResponse.Message = GenericHandler.GetResourceValue("DevicePINNotGenerated", language);
                            userDevicePinResponse.Status = GenericHandler.GetResourceValue("failed", language);
                            userDevicePinResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the procedure calls, the queries or SaveChanges ends here;
                // the message uses whatever language had been resolved by then.
                userDevicePinResponse.Message = GenericHandler.GetResourceValue("DevicePINNotGenerated", language);
                userDevicePinResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userDevicePinResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return userDevicePinResponse;
        }



        //_______________________________________________________________________________________________

        /// <summary>
        /// This API is used for getting Sub User details for Users created by that User.
        /// </summary>
        /// <param name="mobileUserDetailRequest"></param>
        /// <returns></returns>
        public ListMobileUserDetailResponse GetSubUserDetails(MobileUserDetailRequest mobileUserDetailRequest)
        {
            // ResponseData is only assigned once the caller is found, so the invalidUser branch
            // returns a response without a list.
            var mobileUserDetailResponse = new ListMobileUserDetailResponse();          
            // Stays empty until the caller is found, so the invalidUser message and an exception
            // raised during the first lookup resolve their text with this empty value.
            string language = string.Empty;
            Int32? userid = 0;
            bool isSubUser = false;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var user = entities.usp_MultipleMobileMerchantIdByEmailId(mobileUserDetailRequest.LoggedInUserName, mobileUserDetailRequest.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(user, null))
                    {
                        // Chooses the id and flag passed to usp_GetMobileUserDetails. A sub-user
                        // with RoleId 1 queries as its parent with isSubUser false; any other
                        // sub-user queries as itself with isSubUser true; a non-sub-user queries
                        // as itself with isSubUser false. Example: sub-user 42 whose parent is 7
                        // gives (7, false) with RoleId 1 and (42, true) with RoleId 3.
                        if (user.IsSubUser == true)
                        {
                            if (user.RoleId == 1)
                            {
                                userid = user.Parent_UserId; isSubUser = false;
                            }
                            else
                            {
                                userid = user.UserId; isSubUser = true;
                            }
                        }
                        else
                        {
                            userid = user.UserId; isSubUser = false;
                        }
                        
                        // Language follows the caller's own UserId even when the list is fetched
                        // as the parent.
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                        // Maps each procedure row into the response. Null strings become empty
                        // strings, while DevicePIN, RoleName and ServerId are copied as they are.
                        // Convert.ToString gives an empty string for a null date, and
                        // Convert.ToBoolean gives false for null IsAdmin or IsOwner. RoleID is
                        // read through .Value, so a row with a null RoleID throws and the whole
                        // call ends in the catch.
                        mobileUserDetailResponse.ResponseData = entities.usp_GetMobileUserDetails(userid, isSubUser).Select(data => new MobileUserDetailsResponse
                        {
                            MerchantId = data.MerchantId == null ? string.Empty : data.MerchantId,
                            Parent_MerchantId = data.Parent_MerchantId == null ? string.Empty : data.Parent_MerchantId,
                            EmailId = data.EmailId == null ? string.Empty : data.EmailId,
                            CountryCode = data.CountryCode == null ? string.Empty : data.CountryCode,
                            LastName = data.LastName == null ? string.Empty : data.LastName,
                            FirstName = data.FirstName == null ? string.Empty : data.FirstName,
                            MiddleName = data.MiddleName == null ? string.Empty : data.MiddleName,
                            IsActive = data.IsActive,
                            CreatedBy = data.CreatedBy == null ? string.Empty : data.CreatedBy,
                            CreatedOn = Convert.ToString(data.CreatedOn),
                            ModifiedOn = Convert.ToString(data.ModifiedOn),
                            PhoneNumber = data.PhoneNumber == null ? string.Empty : data.PhoneNumber,
                            Address = data.Address == null ? string.Empty : data.Address,
                            UserId = data.UserId,
                            ParentUserId = data.Parent_UserId,
                            DeviceUUID = data.DeviceUUID == null ? string.Empty : data.DeviceUUID,
                            IsAdmin = Convert.ToBoolean(data.IsAdmin),
                            ModifiedBy = data.ModifiedBy == null ? string.Empty : data.ModifiedBy,
                            RoleID = data.RoleID.Value,
                            IsOwner = Convert.ToBoolean(data.IsOwner),
                            DevicePIN = data.DevicePIN,
                            FingerPrint = data.FingerPrint == null ? string.Empty : data.FingerPrint,
                            RoleName = data.RoleName,
                            ServerId = data.ServerId
                        }).ToList();

                        // An empty list is reported as a failure with InvalidUserLoginName, not as
                        // a success with zero rows; success sets no Message.
                        if (!Object.Equals(mobileUserDetailResponse.ResponseData, null) && mobileUserDetailResponse.ResponseData.Count > 0)
                        {
                            mobileUserDetailResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            mobileUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            mobileUserDetailResponse.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", language);
                            mobileUserDetailResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            mobileUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // The caller was not found, so no list is fetched.
                        mobileUserDetailResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        mobileUserDetailResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        mobileUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions use the same message as the empty-list case; the exception detail
                // goes only to ErrorLogging.
                mobileUserDetailResponse.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", language);
                mobileUserDetailResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                mobileUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return mobileUserDetailResponse;
        }

        /// <summary>
        /// Confirms a sub-user account by email, OTP and parent id. The matching row must already
        /// have IsActive true and IsDeleted false. Its IsOTPVerified and IsActive are set true and
        /// saved. The row is then read again to build ResponseData with sub-user fields, where
        /// UserId comes from SubUserId, IsAdmin is false and IsSubUser is true. A row with
        /// IsAlreadyActivated set is refused, and this method never changes that flag. The language
        /// comes only from the request.
        /// </summary>
        public UserLoginResponse ActivateAccount(UserLoginRequest userLogin)
        {
            var userLoginResponse = new UserLoginResponse();
            // Pre-filled so each failure branch can set IsOTPValidated on it directly.
            userLoginResponse.ResponseData = new UserLoginResponseData();

            string language = userLogin.Language;
            MobileUserDetails userDetails;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    // Only an OTP whose string form is non-empty is looked up; otherwise the call
                    // fails with activationCodeShouldnotEmpty.
                    if (userLogin.OTP.ToString().Length > 0)  //For sub-User login.
                    {
                        // Email is compared case-insensitively by lowering both sides; the OTP
                        // must match exactly and the row must belong to the request's parent.
                        userDetails = entities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(userLogin.Email.ToLower()) && x.OTP == userLogin.OTP && x.IsDeleted == false && x.Parent_UserId == userLogin.ParentUserId && x.IsActive).FirstOrDefault();
                        if (!Object.Equals(userDetails, null))
                        {
                            if (!userDetails.IsAlreadyActivated)
                            {
                                if (userDetails != null)
                                {
                                    // Both flags are persisted by the SaveChanges that follows,
                                    // before the response is built.
                                    userDetails.IsOTPVerified = true;
                                    userDetails.IsActive = true;
                                    entities.SaveChanges();
                                    // Re-queries by email, parent, active and not deleted, without
                                    // the OTP, after the save; the first match replaces the
                                    // pre-filled ResponseData.
                                    userLoginResponse.ResponseData = entities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(userLogin.Email.ToLower()) && x.Parent_UserId == userLogin.ParentUserId && x.IsActive && x.IsDeleted == false).Select(x => new UserLoginResponseData
                                    {
                                        Address = x.Address,
                                        EmailId = x.EmailId,
                                        FirstName = x.FirstName,
                                        LastName = x.LastName,
                                        MiddleName = x.MiddleName,
                                        UserId = x.SubUserId,
                                        IsAdmin = false,
                                        IsActive = x.IsActive,
                                        CountryCode = x.CountryCode,
                                        PhoneNumber = x.PhoneNumber,
                                        DeviceUUID = x.DeviceUUID,
                                        IsOTPVerified = x.IsOTPVerified,
                                        IsSubUser = true,
                                        Parent_MerchantId = x.Parent_MerchantId
                                    }).FirstOrDefault();
                                    userLoginResponse.Status = GenericHandler.GetResourceValue("Success", language);
                                    userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    // Set after the re-query because the projection above builds a
                                    // new object that does not include this flag.
                                    userLoginResponse.ResponseData.IsOTPValidated = true;
                                }
                                else
                                {
                                    userLoginResponse.Message = GenericHandler.GetResourceValue("activationCodeorUserNameInvalid", language);
                                    userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                    userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    userLoginResponse.ResponseData.IsOTPValidated = false;
                                }
                            }
                            else
                            {
                                // The row matched but IsAlreadyActivated is set, so nothing is
                                // saved.
                                userLoginResponse.Message = GenericHandler.GetResourceValue("AccountAlreadyActivated", language);
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                userLoginResponse.ResponseData.IsOTPValidated = false;
                            }
                        }
                        else
                        {
                            // No active, non-deleted row matched the email, OTP and parent
                            // together.
                            userLoginResponse.Message = GenericHandler.GetResourceValue("activationCodeorUserNameInvalid", language);
                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            userLoginResponse.ResponseData.IsOTPValidated = false;
                        }
                    }
                    else
                    {
                        userLoginResponse.Message = GenericHandler.GetResourceValue("activationCodeShouldnotEmpty", language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        userLoginResponse.ResponseData.IsOTPValidated = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and answered with the AccountAlreadyActivated message
                // and IsOTPValidated false.
                userLoginResponse.Message = GenericHandler.GetResourceValue("AccountAlreadyActivated", language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                userLoginResponse.ResponseData.IsOTPValidated = false;
                ErrorLogging.LogError(ex);
            }
            return userLoginResponse;
        }

        /// <summary>
        /// Stores an encrypted password on the sub-user row whose email matches the request's
        /// UserName case-insensitively and which is active, not deleted and under the request's
        /// parent. Both success and not-found return a null ResponseData.
        /// </summary>
        public UserLoginResponse SetPassword(UserLoginRequest userLogin)
        {
            var userLoginResponse = new UserLoginResponse();
            userLoginResponse.ResponseData = new UserLoginResponseData();

            // Encrypted before the try block, so an exception from GetEncryptedPassword reaches
            // the caller instead of becoming a failed response.
            string password = GetEncryptedPassword(userLogin.Password);
            string language = userLogin.Language;
            MobileUserDetails userDetails;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    // UserName is compared with EmailId, so the request has to carry the email
                    // address in UserName.
                    userDetails = entities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(userLogin.UserName.ToLower()) && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userLogin.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(userDetails, null))
                    {
                        userDetails.Password = password;
                        entities.SaveChanges();
                        // ResponseData is cleared on success, so clients get only Status and
                        // StatusCode.
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or SaveChanges end here and report
                // passwordNotSetSuccessfully.
                userLoginResponse.Message = GenericHandler.GetResourceValue("passwordNotSetSuccessfully", language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                userLoginResponse.ResponseData.IsOTPValidated = false;
                ErrorLogging.LogError(ex);
            }
            return userLoginResponse;
        }

        /// <summary>
        /// Removes the MobileUserDetails row whose primary key is the request's UserId from the
        /// database. This is a hard delete, not the IsDeleted flag other methods read. The
        /// logged-in user lookup only picks the message language, and the delete goes ahead even
        /// when it finds no one.
        /// </summary>
        public UserLoginResponse DeleteUser(UserLoginRequest userLogin)
        {
            #region delete mobile user.
            var userLoginResponse = new UserLoginResponse();
            // This new instance is replaced by the Find result before it is used.
            MobileUserDetails muser = new MobileUserDetails();
            // Stays empty when the logged-in user is not found.
            string language = string.Empty;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var user = entities.usp_MultipleMobileMerchantIdByEmailId(userLogin.LoggedInUserName, userLogin.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(user, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                    }

                    // Find looks up by primary key and returns an entity already tracked by this
                    // context before querying the database.
                    muser = entities.MobileUserDetails.Find(userLogin.UserId);
                    if (!Object.Equals(muser, null))
                    {
                        // Marking the entry Deleted makes SaveChanges issue a DELETE for this row.
                        entities.Entry(muser).State = EntityState.Deleted;
                        entities.SaveChanges();
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                userLoginResponse.Message = GenericHandler.GetResourceValue("userNotDeletedSuccesfully", language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                // ResponseData is not pre-filled in this method, so it is checked for null before
                // the flag is set.
                if (userLoginResponse.ResponseData != null)
                {
                    userLoginResponse.ResponseData.IsOTPValidated = false;
                }
                ErrorLogging.LogError(ex);
            }
            return userLoginResponse;
            #endregion
        }

        /// <summary>
        /// Sets IsActive true on the MobileUserDetails row found by primary key unless its
        /// IsDeleted flag is set. No caller lookup is made; the language comes only from the
        /// request. An unknown id and a deleted row both return invalidUser.
        /// </summary>
        public UserLoginResponse ActivateUser(UserLoginRequest userLogin)
        {
            #region Activate mobile user.
            var userLoginResponse = new UserLoginResponse();

            string language = userLogin.Language;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    MobileUserDetails muser = entities.MobileUserDetails.Find(userLogin.UserId);
                    if (!Object.Equals(muser, null))
                    {
                        // Convert.ToBoolean turns a null IsDeleted into false, so a row with no
                        // value counts as not deleted and is activated.
                        if (Convert.ToBoolean(muser.IsDeleted) == false)
                        {
                            muser.IsActive = true;
                            entities.SaveChanges();
                            userLoginResponse.ResponseData = null;
                            userLoginResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            userLoginResponse.ResponseData = null;
                            userLoginResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                userLoginResponse.Message = GenericHandler.GetResourceValue("userNotActivatSuccesfully", language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                // ResponseData is not pre-filled here, so the null check keeps the catch block
                // from dereferencing it.
                if (userLoginResponse.ResponseData != null)
                {
                    userLoginResponse.ResponseData.IsOTPValidated = false;
                }
                ErrorLogging.LogError(ex);
            }
            return userLoginResponse;
            #endregion
        }

        /// <summary>
        /// Deactivates the MobileUserDetails row found by primary key and empties its Token in the
        /// same save. It does not read IsDeleted, so a row with that flag set is updated as well.
        /// The language starts from the request and is replaced by the logged-in user's when that
        /// user is found.
        /// </summary>
        public UserLoginResponse SuspendUser(UserLoginRequest userLogin)
        {
            #region Suspend mobile user.
            var userLoginResponse = new UserLoginResponse();

            string language = userLogin.Language;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var user = entities.usp_MultipleMobileMerchantIdByEmailId(userLogin.LoggedInUserName, userLogin.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(user, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                    }

                    // An unknown id gives invalidUser; finding the logged-in user is not needed
                    // for the update.
                    MobileUserDetails muser = entities.MobileUserDetails.Find(userLogin.UserId);
                    if (!Object.Equals(muser, null))
                    {
                        muser.IsActive = false;
                        // Emptied together with IsActive false, and both are persisted by one
                        // SaveChanges.
                        muser.Token = string.Empty;
                        entities.SaveChanges();
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        userLoginResponse.ResponseData = null;
                        userLoginResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                userLoginResponse.Message = GenericHandler.GetResourceValue("userNotSuspendedSucessfully", language);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                if (userLoginResponse.ResponseData != null)
                {
                    userLoginResponse.ResponseData.IsOTPValidated = false;
                }
                ErrorLogging.LogError(ex);
            }
            return userLoginResponse;
            #endregion
        }

        /// <summary>
        /// Returns every MobileSecurityQuestion row, active or not, with the language taken
        /// straight from the parameter. An empty table gives an empty list with success status.
        /// </summary>
        public QuestionListResponse GetQuestion( string Language)
        {
            var objResponse = new QuestionListResponse();
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    // A null IsActive is reported as false.
                    objResponse.ResponseData = entities.MobileSecurityQuestion.Select(x => new QuestionResponse
                    {
                        Question = x.Question,
                        Id = x.Id,
                        IsActive = x.IsActive == null ? false : x.IsActive,
                        CreatedDate = x.CreatedDate
                    }).ToList();
                }
                // Set after the context is disposed; ToList has already run the query inside it.
                objResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                objResponse.Message = GenericHandler.GetResourceValue("DataNotFound", Language);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Returns one question from usp_GetRandomQuestion for a userName that has no active User
        /// row. When an active User row with exactly that UserName exists, it fails with
        /// PasswordNotChange instead. ParentUserId defaults to 0 and only affects the language
        /// lookup.
        /// </summary>
        public RandomQuestionResponse GetRandomQuestion(string userName, string Language, int ParentUserId = 0)
        {
            var objResponse = new RandomQuestionResponse();
            string language = Language;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var user = entities.usp_MultipleMobileMerchantIdByEmailId(userName, ParentUserId).FirstOrDefault();
                    if (!Object.Equals(user, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                    }
                    // Counts active User rows with exactly this UserName; only a count of zero
                    // lets a question be served. Example: one active row gives 1 and the
                    // PasswordNotChange branch.
                    var IsUserEnrolled = entities.User.Where(x => x.UserName == userName && x.IsActive == true).Count();
                    if (IsUserEnrolled == 0)
                    {
                        // Only the first row of the procedure result is used; no row leaves
                        // ResponseData null and leads to invalidUser.
                        objResponse.ResponseData = entities.usp_GetRandomQuestion(userName).Select(x => new QuestionResponse
                        {
                            Question = x.Question,
                            Id = x.Id,
                            IsActive = x.IsActive,
                            CreatedDate = x.CreatedDate
                        }).FirstOrDefault();
                        if (!Object.Equals(objResponse.ResponseData, null))
                        {
                            objResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("PasswordNotChange", language);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or the procedure report DataNotFound.
                objResponse.Message = GenericHandler.GetResourceValue("DataNotFound", language);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Passes the question id, answer and username to usp_MobileSecurityAnswerValidate and
        /// treats a first result greater than zero as a correct answer. Nothing is written by this
        /// method. The language comes only from the request.
        /// </summary>
        public RandomQuestionResponse ValidateAnswer(SecurityQuestionRequest securityQuestionRequest)
        {
            var objResponse = new RandomQuestionResponse();
            string language = securityQuestionRequest.Language;
            try
            {
                using (var entities = new MobileApp_Entities())
                {
                    var result = entities.usp_MobileSecurityAnswerValidate(securityQuestionRequest.QuestionId, securityQuestionRequest.Answer, securityQuestionRequest.UserName).FirstOrDefault();
                    // A zero or negative value, or the default from FirstOrDefault when the
                    // procedure returns no rows, goes to wrongAnswer.
                    if (result > 0)
                    {
                        objResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("wrongAnswer", language);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions report DataNotFound rather than wrongAnswer, so a failed call is not
                // shown to the client as a wrong answer.
                objResponse.Message = GenericHandler.GetResourceValue("DataNotFound", language);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
    }
}

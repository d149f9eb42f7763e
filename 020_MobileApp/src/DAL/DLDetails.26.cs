/*
 * Adds a mobile sub-user under a merchant owner account, updates an existing one, or, when a
 * fingerprint is supplied, stores that fingerprint on the matching main user record. The logged-in
 * caller is first resolved through a stored procedure to an owner id and a language, and that
 * language is used for every resource message. A new sub-user gets a password, an OTP, copies of
 * the owner's own tax rows, a token and a welcome email. Two flags set along the way decide which
 * saved record the try block at the end shapes into the response.
 */
using GiactServices;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ZendeskApp;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Request UserId 0 means add a sub-user; any other value means update the sub-user with
        /// that SubUserId. Status, StatusCode and Message all come from resource lookups in the
        /// caller's language. Duplicate PIN or email checks return early with ResponseData left
        /// null.
        /// </summary>
        public MobileUserDetailResponse AddUpdateUserDetails(MobileUserDetailRequest mobileUserDetailRequest)
        {
            MobileUserDetailResponse response = new MobileUserDetailResponse();
            MobileUserDetails objMobileUserDetails = new MobileUserDetails();
            User objUser = new User();
            // isMobilePin marks that a record was saved and skips the add/update block.
            // isFingerPrint marks that the fingerprint path handled the request, and later selects
            // the User-based response shape.
            bool isMobilePin = false;
            bool isFingerPrint = false;
            string currentCultureWS = string.Empty;
            string merchantId = "";
            string countryCode = "";
            string emailBody = string.Empty;
            string password = string.Empty;
            bool isGeneratePassword = false;
            // Holds the owner id: the parent id when the caller is a sub-user, otherwise the
            // caller's own id. After a new sub-user is added it is reassigned to that sub-user's
            // id before the email is sent.
            int? userId = 0;
            string fromEmailId = string.Empty;
            string subject = string.Empty;
            string appName = string.Empty;
            string createdOn = string.Empty;
            using (var dbEntities = new MobileApp_Entities())
            {
                #region  
                // Only the first row is used. If the procedure returns none, the language stays
                // empty and userId stays 0, so every later owner filter matches only rows whose
                // owner id is 0.
                var objUserDetails = dbEntities.usp_MultipleMobileMerchantIdByEmailId(mobileUserDetailRequest.LoggedInUserName, mobileUserDetailRequest.ParentUserId).FirstOrDefault();
                if (!object.Equals(objUserDetails, null))
                {
                    // Resolved once here and reused for every message in the method.
                    currentCultureWS = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                    // IsSubUser is compared to true, so a null value is treated like false and the
                    // caller's own id becomes the owner.
                    if (objUserDetails.IsSubUser == true)
                    {
                        userId = objUserDetails.Parent_UserId;
                    }
                    else
                    {
                        userId = objUserDetails.UserId;
                    }
                }
                // The fingerprint path needs an active, non-deleted User row with the same PIN and
                // owner id and a matching email. Email checks in this method lowercase the stored
                // value and compare it to the request email as sent.
                if (!string.IsNullOrEmpty(mobileUserDetailRequest.FingerPrint))
                {
                    objUser = dbEntities.User.Where(x => x.DevicePIN == mobileUserDetailRequest.DevicePIN && x.IsActive == true && x.IsDelete == false && x.UserId == userId && x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId)).FirstOrDefault();
                    if (objUser != null)
                    {
                        // Both flags are set. isMobilePin skips the add/update block below, and
                        // isFingerPrint makes the response use objUser instead of a sub-user row.
                        objUser.FingerPrint = mobileUserDetailRequest.FingerPrint;
                        dbEntities.SaveChanges();
                        isFingerPrint = true;
                        isMobilePin = true;
                    }

                }
                // Also reached when a fingerprint was sent but no User row matched, so that
                // request falls through to an add or update.
                if (!isMobilePin)
                {
                    if (mobileUserDetailRequest.UserId == 0)////1. mobileUserDetailRequest.UserId== 0 IF ADD USER
                    {
                        // A PIN is rejected if the owner's own User row already has it generated,
                        // or if any active, non-deleted sub-user of the same owner uses it.
                        // Example: owner 12 has a sub-user with PIN 4321, so adding another user
                        // with PIN 4321 under owner 12 returns DevicePINGenerated.
                        if (dbEntities.User.Where(x => x.DevicePIN == mobileUserDetailRequest.DevicePIN && x.IsActive == true && x.IsPinGenerate == true && x.UserId == userId).Any())
                        {
                            response.Message = GenericHandler.GetResourceValue("DevicePINGenerated", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        if (dbEntities.MobileUserDetails.Where(x => x.DevicePIN == mobileUserDetailRequest.DevicePIN && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).Any())
                        {
                            response.Message = GenericHandler.GetResourceValue("DevicePINGenerated", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        if (mobileUserDetailRequest.UserId > 0)
                        {

                        }
                        else
                        {
                            // For an add, the new row's MerchantID copies the parent merchant id
                            // from the request. The tax step below searches for the sub-user by
                            // this value.
                            merchantId = mobileUserDetailRequest.Parent_MerchantId;
                        }
                        // The email must be free in two places: among active User rows of any
                        // owner, and among this owner's active, non-deleted sub-users. The add
                        // proceeds only when both counts are zero.
                        int isExistUserCount = dbEntities.User.Where(x => x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId) && x.IsActive && x.UserId != mobileUserDetailRequest.UserId).Count();
                        int isExistExistSubUserCount = dbEntities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId) && x.IsDeleted == false && x.IsActive && x.SubUserId != mobileUserDetailRequest.UserId
                        && x.Parent_UserId == userId).Count();

                        // The business name is resolved from the owner id before the insert and is
                        // only passed to the email template.
                        string appNameWeb = GetMerchantBusinessName(userId.GetValueOrDefault(), mobileUserDetailRequest.AppName);

                        // The country code comes from the parent's active User row when the caller
                        // row has both ids set; otherwise it comes from the caller's own row. The
                        // same rule picks Parent_UserId for the new row further down.
                        if (objUserDetails.UserId > 0 && objUserDetails.Parent_UserId > 0)
                        {
                            countryCode = dbEntities.User.Where(x => x.UserId == objUserDetails.Parent_UserId && x.IsActive).FirstOrDefault().CountryCode;
                        }
                        else
                        {
                            countryCode = dbEntities.User.Where(x => x.UserId == objUserDetails.UserId && x.IsActive).FirstOrDefault().CountryCode;
                        }
                        // The UserId == 0 test repeats the add-branch condition, so only the two
                        // counts decide here.
                        if (isExistExistSubUserCount == 0 && isExistUserCount == 0 && mobileUserDetailRequest.UserId == 0)
                        {
                            // Looks for an active sub-user with this email under any owner. The
                            // count above already excluded this owner, so a match can only belong
                            // to another owner. Its stored encrypted password is then reused, and
                            // isGeneratePassword stays false for the template.
                            var objMerchant = dbEntities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId) && x.IsDeleted == false && x.IsActive).FirstOrDefault();
                            objMobileUserDetails.FirstName = mobileUserDetailRequest.FirstName;
                            objMobileUserDetails.LastName = mobileUserDetailRequest.LastName;
                            objMobileUserDetails.PhoneNumber = mobileUserDetailRequest.PhoneNumber;
                            objMobileUserDetails.EmailId = mobileUserDetailRequest.EmailId;
                            if (objMerchant != null)
                            {
                                isGeneratePassword = false; ;
                                objMobileUserDetails.Password = objMerchant.Password;
                            }
                            else
                            {
                                // With no existing sub-user for this email, a random password is
                                // generated and stored encrypted. isGeneratePassword is set to
                                // true and handed to the template.
                                password = CreateRandomPassword();
                                isGeneratePassword = true;
                                objMobileUserDetails.Password = GenericHandler.GetEncryptedPassword(password);
                            }

                            // The OTP comes from Get6Digits, and both timestamps below are set in
                            // UTC.
                            objMobileUserDetails.OTP = Get6Digits();
                            objMobileUserDetails.DevicePIN = mobileUserDetailRequest.DevicePIN;
                            objMobileUserDetails.DeviceUUID = mobileUserDetailRequest.DeviceUUID;
                            objMobileUserDetails.MerchantID = merchantId;
                            objMobileUserDetails.Parent_MerchantId = mobileUserDetailRequest.Parent_MerchantId;
                            objMobileUserDetails.CreatedOn = DateTime.UtcNow;
                            objMobileUserDetails.ModifiedOn = DateTime.UtcNow;
                            objMobileUserDetails.IsActive = true;
                            objMobileUserDetails.CountryCode = countryCode;
                            objMobileUserDetails.RoleID = mobileUserDetailRequest.RoleID;
                            objMobileUserDetails.FingerPrint = mobileUserDetailRequest.FingerPrint;
                            /*Added for Billing and Membership*/
                            objMobileUserDetails.ServerId = mobileUserDetailRequest.ServerId;
                            objMobileUserDetails.IsDeleted = false;
                            if (objUserDetails.UserId > 0 && objUserDetails.Parent_UserId > 0)
                            {
                                objMobileUserDetails.Parent_UserId = objUserDetails.Parent_UserId;
                            }
                            else
                            {
                                objMobileUserDetails.Parent_UserId = objUserDetails.UserId;
                            }
                            objMobileUserDetails.CompanyId = mobileUserDetailRequest.CompanyId;
                            objMobileUserDetails.EmployeeId = mobileUserDetailRequest.EmployeeId;
                            // CreatedBy stores the owner id as text.
                            objMobileUserDetails.CreatedBy = Convert.ToString(userId);
                            dbEntities.MobileUserDetails.Add(objMobileUserDetails);
                            // After this save the response reads SubUserId from this same entity,
                            // and the tax and token steps below query for the new row.
                            dbEntities.SaveChanges();
                            isMobilePin = true;

                            //Add Sub User Tax Details
                            MobileTaxDetails objMobileTaxDetails = new MobileTaxDetails();
                            // Only the owner's own tax rows (IsSubUser false) are copied. The
                            // sub-user rows created below are never included in this source list.
                            List<MobileTaxDetails> lstTaxDetails = dbEntities.MobileTaxDetails.Where(x => x.UserId == userId && x.IsSubUser == false).ToList();
                            // The row saved just above guarantees at least one match. If other
                            // active sub-users of this owner share the same merchant id, whichever
                            // row the query returns first supplies the id.
                            int merchantUserId = dbEntities.MobileUserDetails.Where(x => x.MerchantID == merchantId && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).FirstOrDefault().SubUserId;
                            // ToList returns a list rather than null, so an owner with no tax rows
                            // simply copies nothing.
                            if (!object.Equals(lstTaxDetails, null))
                            {
                                // Each copied row keeps the source country, name and rate. It is
                                // assigned to the new sub-user's id and flagged as active,
                                // sub-user and admin tax.
                                Parallel.ForEach(lstTaxDetails, TaxData =>
                                {
                                    objMobileTaxDetails.CountryCode = TaxData.CountryCode;
                                    objMobileTaxDetails.CreatedDate = DateTime.UtcNow;
                                    objMobileTaxDetails.Name = TaxData.Name;
                                    objMobileTaxDetails.Rate = TaxData.Rate;
                                    objMobileTaxDetails.UserId = merchantUserId;
                                    objMobileTaxDetails.Active = true;
                                    objMobileTaxDetails.IsSubUser = true;
                                    objMobileTaxDetails.IsAdminTax = true;
                                    dbEntities.MobileTaxDetails.Add(objMobileTaxDetails);
                                    dbEntities.SaveChanges();
                                });

                            }

                            // The sender configuration is read from the database for the request's
                            // app name. Its To and Subject values are then filled in here.
                            EmailRequest objEmailRequest = SetEmailConfigurationForInvoiceByAppName(mobileUserDetailRequest.AppName, dbEntities);
                            
                            // The closing line of the email is chosen by the app name, compared
                            // case-insensitively against one fixed value. Any other name,
                            // including null or empty, gets the default team line.
                            if (!string.IsNullOrEmpty(mobileUserDetailRequest.AppName))
                            {
                                if (mobileUserDetailRequest.AppName.ToLower() == "quadelio")
                                {
                                    emailBody = "The QuadeLio Team";
                                }
                                else
                                {
                                    emailBody = "The Dratetra Team";
                                }
                            }
                            else
                            {
                                emailBody = "The Dratetra Team";
                            }
                            objEmailRequest.ToEmailId = mobileUserDetailRequest.EmailId;
                            // The subject and the subject word passed to the template follow the
                            // same app-name test as the closing line.
                            if (!string.IsNullOrEmpty(mobileUserDetailRequest.AppName) && mobileUserDetailRequest.AppName.ToLower() == "quadelio")
                            {
                                objEmailRequest.Subject = "Welcome to QuadeLio";
                                subject = "QuadeLio";
                            }
                            else
                            {
                                objEmailRequest.Subject = "Welcome to Belviria";
                                subject = "Belviria";
                            }
                            // The new Guid is written back onto the request, which the template
                            // receives, and is stored as the sub-user's Token below.
                            mobileUserDetailRequest.ID = Guid.NewGuid();

                            // Re-reads the new row by exact email, without lowercasing, within
                            // this owner's active sub-users.
                            MobileUserDetails musers = dbEntities.MobileUserDetails.Where(x => x.EmailId == mobileUserDetailRequest.EmailId && x.IsActive == true && x.Parent_UserId == userId).FirstOrDefault();

                            if (musers != null)
                            {
                                // From here on userId is the new sub-user's id, so SendEmailData
                                // receives the sub-user id and, separately, the caller's parent
                                // id.
                                userId = musers.SubUserId;
                                if (musers.Parent_UserId != null)
                                {
                                    musers.Token = Convert.ToString(mobileUserDetailRequest.ID);
                                    dbEntities.SaveChanges();
                                }
                            }


                            // Convert.ToString formats the creation time with the current culture,
                            // and the template receives that text.
                            createdOn = Convert.ToString(musers.CreatedOn);

                            string messageBody = UserTemplate(mobileUserDetailRequest, subject, emailBody, mobileUserDetailRequest.AppName, appNameWeb, createdOn, isGeneratePassword);
                            
                            objEmailRequest.Body = messageBody;
                            // fromEmailId is still empty here; the sender details come from
                            // objEmailRequest.
                            SendEmailData(objEmailRequest, "AddUpdateUserDetails", mobileUserDetailRequest.AppName, userId.GetValueOrDefault(), objUserDetails.Parent_UserId.GetValueOrDefault(), fromEmailId);

                        }
                        else
                        {
                            // Reached when either duplicate-email count was non-zero.
                            response.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                    }
                    else//2. mobileUserDetailRequest.UserId =! 0 IF UPDATE USER
                    {
                        // For an update, the email may not belong to any other active sub-user of
                        // the same owner. The request UserId is excluded so the row can keep its
                        // own email.
                        int isExistExistSubUserCount = dbEntities.MobileUserDetails.Where(x => x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId) && x.IsDeleted == false && x.IsActive && x.SubUserId != mobileUserDetailRequest.UserId && x.Parent_UserId == userId).Count();
                        if (isExistExistSubUserCount != 0)
                        {
                            response.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        // The User table check excludes a User whose id equals the request's
                        // sub-user id.
                        int isExistUserCount = dbEntities.User.Where(x => x.EmailId.ToLower().Equals(mobileUserDetailRequest.EmailId) && x.IsActive && x.UserId != mobileUserDetailRequest.UserId).Count();
                        if (isExistUserCount != 0)
                        {
                            response.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        // Both counts are zero by this point, so only UserId > 0 decides. Example:
                        // a negative UserId lands in the else branch and is reported as
                        // emailIdAlreadyExist.
                        if (mobileUserDetailRequest.UserId > 0 && isExistExistSubUserCount == 0 && isExistUserCount == 0)
                        {
                            // The sub-user being updated is excluded, so keeping its current PIN
                            // passes. Another sub-user of the same owner with that PIN fails.
                            if (dbEntities.MobileUserDetails.Where(x => x.DevicePIN == mobileUserDetailRequest.DevicePIN && x.IsActive == true && x.IsDeleted == false && x.SubUserId != mobileUserDetailRequest.UserId && x.Parent_UserId == userId).Any())
                            {
                                response.Message = GenericHandler.GetResourceValue("DevicePINGenerated", currentCultureWS);
                                response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            objMobileUserDetails.MerchantID = merchantId;
                            // Only a row owned by the resolved owner can be updated. A SubUserId
                            // belonging to another owner falls into DataNotSaved.
                            var objExistedUserDetails = dbEntities.MobileUserDetails.Where(x => x.SubUserId == mobileUserDetailRequest.UserId && x.IsDeleted == false && x.IsActive && x.Parent_UserId == userId).FirstOrDefault();
                            if (!object.Equals(objExistedUserDetails, null))
                            {
                                objExistedUserDetails.FirstName = mobileUserDetailRequest.FirstName;
                                objExistedUserDetails.LastName = mobileUserDetailRequest.LastName;
                                objExistedUserDetails.PhoneNumber = mobileUserDetailRequest.PhoneNumber;
                                objExistedUserDetails.EmailId = mobileUserDetailRequest.EmailId;
                                objMobileUserDetails.CountryCode = countryCode;
                                objExistedUserDetails.ModifiedOn = DateTime.UtcNow;
                                objExistedUserDetails.ModifiedBy = Convert.ToString(userId);
                                objExistedUserDetails.RoleID = mobileUserDetailRequest.RoleID;
                                objExistedUserDetails.FingerPrint = mobileUserDetailRequest.FingerPrint;
                                /*Added for Billing and Membership*/
                                objExistedUserDetails.DevicePIN = mobileUserDetailRequest.DevicePIN;
                                objExistedUserDetails.ServerId = mobileUserDetailRequest.ServerId;
                                dbEntities.SaveChanges();
                                isMobilePin = true;
                                // Swapping in the tracked entity makes the response below show the
                                // values just saved.
                                objMobileUserDetails = objExistedUserDetails;
                                response.Message = GenericHandler.GetResourceValue("UserDetailsSaved", currentCultureWS);
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("DataNotSaved", currentCultureWS);
                                response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("emailIdAlreadyExist", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                    }
                }
                // The try covers only building the response. Exceptions from the queries, saves or
                // email above are not caught here.
                try
                {
                    if (isMobilePin)
                    {
                        // For an add, the request's UserId is replaced by the new SubUserId read
                        // from the saved entity.
                        if (mobileUserDetailRequest.UserId == 0)
                        {
                            mobileUserDetailRequest.UserId = objMobileUserDetails.SubUserId;
                        }
                        if (!isFingerPrint)
                        {
                            // objMobileUserDetails is set at declaration and only ever replaced by
                            // a fetched entity, so this branch runs whenever a sub-user was saved.
                            if (objMobileUserDetails != null)
                            {
                                // RoleID is cast from the entity. If it is null the cast throws,
                                // and the catch below reports DataNotSaved even though the row is
                                // already saved.
                                MobileUserDetailsResponse mobileUserDetailsResponse = new MobileUserDetailsResponse()
                                {
                                    MerchantId = objMobileUserDetails.MerchantID,
                                    Parent_MerchantId = objMobileUserDetails.Parent_MerchantId,
                                    EmailId = objMobileUserDetails.EmailId,
                                    CountryCode = countryCode,
                                    LastName = objMobileUserDetails.LastName,
                                    FirstName = objMobileUserDetails.FirstName,
                                    MiddleName = objMobileUserDetails.MiddleName,
                                    IsActive = objMobileUserDetails.IsActive,
                                    CreatedBy = objMobileUserDetails.CreatedBy,
                                    ModifiedBy = objMobileUserDetails.ModifiedBy,
                                    CreatedOn = Convert.ToString(objMobileUserDetails.CreatedOn),
                                    ModifiedOn = Convert.ToString(objMobileUserDetails.ModifiedOn),
                                    PhoneNumber = objMobileUserDetails.PhoneNumber,
                                    Address = objMobileUserDetails.Address,
                                    UserId = objMobileUserDetails.SubUserId,
                                    RoleID = (int)objMobileUserDetails.RoleID,
                                    FingerPrint = objMobileUserDetails.FingerPrint == null ? string.Empty : objMobileUserDetails.FingerPrint,
                                    UserName = mobileUserDetailRequest.UserName,
                                    ServerId = objMobileUserDetails.ServerId,
                                    DeviceUUID = objMobileUserDetails.DeviceUUID
                                };
                                response.ResponseData = mobileUserDetailsResponse;
                            }
                        }
                        else
                        {
                            if (objUser != null)
                            {
                                // Maps the main User record for the fingerprint path.
                                // Parent_MerchantId carries the user's own id as text, and
                                // DeviceUUID is the fixed text "0".
                                MobileUserDetailsResponse mobileUserDetailsResponse = new MobileUserDetailsResponse()
                                {
                                    MerchantId = objUser.CreditMerchantID,
                                    Parent_MerchantId = Convert.ToString(objUser.UserId),
                                    EmailId = objUser.EmailId,
                                    CountryCode = countryCode,
                                    LastName = objUser.LastName,
                                    FirstName = objUser.FirstName,
                                    MiddleName = objUser.MiddleName,
                                    IsActive = objUser.IsActive,
                                    CreatedBy = objUser.CreatedBy,
                                    ModifiedBy = objUser.ModifiedBy,
                                    CreatedOn = Convert.ToString(objUser.CreatedOn),
                                    ModifiedOn = Convert.ToString(objUser.ModifiedOn),
                                    PhoneNumber = objUser.PhoneNumber,
                                    Address = objUser.Address,
                                    UserId = objUser.UserId,
                                    RoleID = (int)objUser.RoleID,
                                    FingerPrint = objUser.FingerPrint == null ? string.Empty : objUser.FingerPrint,
                                    UserName = objUser.UserName,
                                    DeviceUUID = "0"
                                };
                                response.ResponseData = mobileUserDetailsResponse;
                            }
                        }

                        // Success is decided only by whether a response shape was built in one of
                        // the two branches above.
                        if (!object.Equals(response.ResponseData, null))
                        {
                            response.Status = GenericHandler.GetResourceValue("Success", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("UserDetailsSaved", currentCultureWS);
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("DataNotSaved", currentCultureWS);
                            response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // Fallback for a request where no record was marked as saved.
                        response.Message = GenericHandler.GetResourceValue("DataNotSaved", currentCultureWS);
                        response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                }
                catch (Exception ex)
                {
                    // Saves made before the exception stay committed; only the response reports
                    // failure, and the exception is logged.
                    response.Message = GenericHandler.GetResourceValue("DataNotSaved", currentCultureWS);
                    response.Status = GenericHandler.GetResourceValue("Failed", currentCultureWS);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    ErrorLogging.LogError(ex);
                }
                #endregion
            }
            // Reached after the try or the catch, carrying whichever status was set above.
            return response;
        }
    }
}

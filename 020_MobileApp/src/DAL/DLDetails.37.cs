/*
 * Creates and updates the account of a merchant who signs up through Tap, spread over four tables:
 * User, MerchantBasicInformation, BusinessDetail and TapMerchantDetails. TapSignUpRequest inserts
 * one row into each table in that order, saving after each insert so that the key the database
 * assigns can link the next row. UpdateTapSignUpRequest finds the Tap row by merchant id, then
 * follows email to User, email to MerchantBasicInformation and ID to BusinessDetail, overwriting
 * fields on each row it finds. Both methods return a TapSignUpResponse with status, status code
 * and a resource message, and they log any exception and turn it into a failed response instead of
 * rethrowing it.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Tap Sign Up/Update

        /// <summary>
        /// SignUp Tap User 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TapSignUpResponse TapSignUpRequest(TapSignUpRequestData request)
        {
            // The User, merchant, business and Tap objects are built up front, but only the path
            // for a new email fills and inserts them.
            TapSignUpResponse resp = new TapSignUpResponse();
            User UserTbl = new User();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            MobileUserDetails MobileUserTbl = new MobileUserDetails();
            TapMerchantDetails TblTapUser = new TapMerchantDetails();
            BusinessDetail businessDetail = new BusinessDetail();

            // UserLanguage is never assigned, so every GenericHandler.GetResourceValue call in
            // this method receives an empty language.
            string UserLanguage = string.Empty;

            try
            {
                // Each SaveChanges below commits on its own, so an exception in a later insert
                // leaves the rows already saved in the database; the context is disposed when the
                // block ends.
                using (MobileApp_Entities _dataBase = new MobileApp_Entities())
                {
                    // Sign-up goes ahead only when the email matches no User row and no
                    // MobileUserDetails row; either match returns the same EmailAlreadyExits
                    // failure.
                    User existingUser = _dataBase.User.Where(x => x.EmailId == request.email).FirstOrDefault();
                    MobileUserTbl = _dataBase.MobileUserDetails.Where(x => x.EmailId == request.email).FirstOrDefault();
                    if (existingUser == null)
                    {
                        if (MobileUserTbl == null)
                        {
                            UserTbl.EmailId = request.email;
                            // A null password is stored as an empty string here instead of being
                            // hashed through GetEncryptedPassword.
                            UserTbl.Password = (request.password == null ? "" : EncryptManager.GetEncryptedPassword(request.password));
                            // The fixed values below give the new user a parent login with admin
                            // rights, employee permissions, taxes and partial auth all switched
                            // off.
                            UserTbl.RoleID = 1;
                            UserTbl.UserName = request.email;
                            UserTbl.FirstName = request.first_name;
                            UserTbl.LastName = request.last_name;
                            UserTbl.Address = request.Address;
                            UserTbl.CreatedOn = DateTime.UtcNow;
                            UserTbl.ModifiedOn = DateTime.UtcNow;
                            UserTbl.IsActive = true;
                            UserTbl.IsParentLogin = true;
                            UserTbl.LaneNumber = 0;
                            UserTbl.SystemTrace = 0;
                            UserTbl.RetrievalRefNo = 0;
                            UserTbl.IsAdmin = false;
                            UserTbl.IsTaxesEnables = false;
                            UserTbl.MunicipalTaxs = 0;
                            UserTbl.SaleTax = 0;
                            UserTbl.IsFirstTimeLogin = false;
                            UserTbl.PhoneNumber = request.phone_number;
                            UserTbl.IsPinGenerate = false;
                            UserTbl.IsServiceTax = false;
                            UserTbl.IsAllowLotoGeneration = false;
                            UserTbl.ServiceTax = 0.0;
                            UserTbl.IsPartialAuth = false;
                            UserTbl.IsBarred = false;
                            UserTbl.IsReducedStateTax = false;
                            UserTbl.ReducedStateTax = 0.0M;
                            // TimeZoneID is a fixed value, while TimeZone takes whatever the
                            // request sends, so the two are not derived from each other.
                            UserTbl.TimeZoneID = 85;
                            UserTbl.TimeZone = request.timezone;
                            UserTbl.IsPFACId = false;
                            UserTbl.SalesforceApiRequestCount = 0;
                            UserTbl.IsDelete = false;
                            UserTbl.ResetMerchantPassword = false;
                            UserTbl.OptInOptOut = true;
                            UserTbl.CanView = false;
                            UserTbl.isComCardProcess = 0;
                            UserTbl.CanAdd = false;
                            UserTbl.CanDelete = false;
                            UserTbl.CanUpdate = false;
                            UserTbl.IsEmployee = false;
                            UserTbl.CanResetPassword = false;
                            UserTbl.CountryCode = "USA";
                            // EncryptedPassword holds the EncryptData result, a second form of the
                            // password kept apart from the GetEncryptedPassword value in Password.
                            UserTbl.EncryptedPassword = EncryptManager.EncryptData(request.password);
                            _dataBase.User.Add(UserTbl);
                            // The user must be saved before the merchant row is built, because
                            // UserTbl.UserId is read next as the link to the new user.
                            _dataBase.SaveChanges();

                            // The merchant record is tied to the user by UserID and carries the
                            // same email, which is the field UpdateTapSignUpRequest later searches
                            // on.
                            merchantBasicInformation.UserID = UserTbl.UserId;
                            merchantBasicInformation.IsUSBased = true;
                            merchantBasicInformation.EmailAddress = request.email;
                            merchantBasicInformation.Country = "US";
                            merchantBasicInformation.CreatedDate = DateTime.UtcNow;
                            merchantBasicInformation.IsSales = false;
                            merchantBasicInformation.MerchantPhoneNumber = request.phone_number;
                            merchantBasicInformation.MerchantBusinessPhoneNumber = request.phone_number;
                            // A fresh ApplicationID comes from EncryptManager for each sign-up.
                            merchantBasicInformation.ApplicationID = EncryptManager.ApplicationID();
                            merchantBasicInformation.OriginatingSource = "V1";
                            merchantBasicInformation.IsAcceptTermsAndConditions = true;
                            merchantBasicInformation.CurrentLocationNumber = 1;
                            _dataBase.MerchantBasicInformation.Add(merchantBasicInformation);
                            // Saving here yields merchantBasicInformation.ID, which the business
                            // row needs as its MerchantId.
                            _dataBase.SaveChanges();

                            businessDetail.MerchantId = merchantBasicInformation.ID;
                            // The dba value becomes the business name, and the request Address is
                            // used both as the user address and as the business street.
                            businessDetail.BusinessName = request.dba;
                            businessDetail.BusinessPhoneNumber = request.phone_number;
                            businessDetail.Street = request.Address;
                            businessDetail.City = request.City;
                            businessDetail.State = request.State;
                            businessDetail.ZIP = request.ZipCode;
                            // New businesses start with Status "InProcess" and the business and
                            // production flags off.
                            businessDetail.Status = "InProcess";
                            businessDetail.IsBusiness = false;
                            businessDetail.IsFDGLIsProduction = false;
                            businessDetail.IsProfitStarOnProduction = false;
                            _dataBase.BusinessDetail.Add(businessDetail);
                            _dataBase.SaveChanges();

                            // The Tap row links to the new user by UserID and keeps
                            // request.merchant_id as TapMerchantID, the key UpdateTapSignUpRequest
                            // looks up.
                            TblTapUser.UserID = UserTbl.UserId;
                            TblTapUser.Password = (request.password == null ? "" : EncryptManager.GetEncryptedPassword(request.password));
                            TblTapUser.FirstName = request.first_name;
                            TblTapUser.LastName = request.last_name;
                            TblTapUser.Company = request.dba;
                            TblTapUser.Email = request.email;
                            TblTapUser.PhoneNumber = request.phone_number;
                            TblTapUser.IsPayment = false;
                            TblTapUser.IsMarketing = true;
                            TblTapUser.IsLogin = false;
                            TblTapUser.IsFirstLogin = false;
                            TblTapUser.CreatedDate = System.DateTime.UtcNow;
                            TblTapUser.ModifiedDate = System.DateTime.UtcNow;
                            TblTapUser.TapMerchantID = request.merchant_id;
                            _dataBase.TapMerchantDetails.Add(TblTapUser);
                            _dataBase.SaveChanges();

                            // A success response is set only after all four inserts have been
                            // saved.
                            resp.Message = GenericHandler.GetResourceValue("UserAddededSuccess", UserLanguage);// Success;
                            resp.Status = MessageLog.Success.ToString();
                            resp.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                        else
                        {
                            resp.Status = MessageLog.Failed.ToString();
                            resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            resp.Message = GenericHandler.GetResourceValue("EmailAlreadyExits", UserLanguage);
                        }
                    }
                    else
                    {
                        resp.Status = MessageLog.Failed.ToString();
                        resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        resp.Message = GenericHandler.GetResourceValue("EmailAlreadyExits", UserLanguage);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception, including a database failure partway through the inserts, returns
                // InvalidUser rather than a sign-up specific message.
                resp.Status = MessageLog.Failed.ToString();// Failed
                resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                resp.Message = GenericHandler.GetResourceValue("InvalidUser", UserLanguage);
                ErrorLogging.LogError(Ex);
            }
            return resp;
        }

        /// <summary>
        /// Update Sign Up Tap User
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TapSignUpResponse UpdateTapSignUpRequest(UpdateTapSignUpRequestData request)
        {
            // Only resp keeps its new object; the other four variables are replaced by query
            // results below.
            TapSignUpResponse resp = new TapSignUpResponse();
            User UserTbl = new User();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            MobileUserDetails MobileUserTbl = new MobileUserDetails();
            TapMerchantDetails TblTapUser = new TapMerchantDetails();
            BusinessDetail businessDetail = new BusinessDetail();

            string UserLanguage = string.Empty;

            try
            {
                using (MobileApp_Entities _dataBase = new MobileApp_Entities())
                {
                    // The update is keyed on the Tap merchant id; when more than one row matches,
                    // the first one returned is used.
                    TblTapUser = _dataBase.TapMerchantDetails.Where(x => x.TapMerchantID == request.merchant_id).FirstOrDefault();

                    if (TblTapUser != null)
                    {
                        // The remaining rows are reached through a chain: the Tap row's Email
                        // finds the User, that user's EmailId finds the merchant record, and the
                        // merchant's ID finds the business detail.
                        UserTbl = _dataBase.User.Where(x => x.EmailId == TblTapUser.Email).FirstOrDefault();
                        merchantBasicInformation = _dataBase.MerchantBasicInformation.Where(x => x.EmailAddress == UserTbl.EmailId).FirstOrDefault();
                        businessDetail = _dataBase.BusinessDetail.Where(x => x.MerchantId == merchantBasicInformation.ID).FirstOrDefault();

                        // Updates proceed only when a User exists for the Tap row's email;
                        // otherwise the response is InvalidUser.
                        if (UserTbl != null)
                        {
                            UserTbl.FirstName = request.first_name;
                            UserTbl.LastName = request.last_name;
                            UserTbl.ModifiedOn = DateTime.UtcNow;
                            UserTbl.PhoneNumber = request.phone_number;
                            // The request country overwrites both User.CountryCode and
                            // MerchantBasicInformation.Country, which sign-up had set to "USA" and
                            // "US".
                            UserTbl.CountryCode = request.country;
                            UserTbl.Address = request.address1;
                            // is_active goes through Convert.ToBoolean, so a value it cannot
                            // convert throws and ends in the catch with InvalidUser.
                            UserTbl.IsActive = Convert.ToBoolean(request.is_active);

                            // Each table is saved separately, so a failure in a later block keeps
                            // the changes already saved to earlier tables.
                            _dataBase.SaveChanges();
                            // A missing merchant or business row is skipped without error, and the
                            // response is still a success.
                            if (merchantBasicInformation != null)
                            {
                                merchantBasicInformation.Country = request.country;
                                merchantBasicInformation.MerchantPhoneNumber = request.phone_number;
                                merchantBasicInformation.MerchantBusinessPhoneNumber = request.phone_number;
                                _dataBase.SaveChanges();
                            }
                            if (businessDetail != null)
                            {
                                // address1 went to User.Address above, while address2 lands in
                                // AddressLine2 here; the business Street set at sign-up is not
                                // changed.
                                businessDetail.BusinessName = request.dba;
                                businessDetail.BusinessPhoneNumber = request.phone_number;
                                businessDetail.City = request.city;
                                businessDetail.State = request.state;
                                businessDetail.ZIP = request.zip;
                                businessDetail.AddressLine2 = request.address2;
                                _dataBase.SaveChanges();
                            }
                            if (TblTapUser != null)
                            {
                                // The Tap row gets new names and company only; its Email,
                                // PhoneNumber and Password stay as they were at sign-up.
                                TblTapUser.FirstName = request.first_name;
                                TblTapUser.LastName = request.last_name;
                                TblTapUser.Company = request.dba;
                                TblTapUser.ModifiedDate = DateTime.UtcNow;
                                _dataBase.SaveChanges();
                            }

                            // Success is reported once the User row is saved, whether or not the
                            // merchant and business rows were found.
                            resp.Message = GenericHandler.GetResourceValue("UserDetailUpdated", UserLanguage);// Success;
                            resp.Status = MessageLog.Success.ToString();
                            resp.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                        else
                        {
                            // A Tap row whose email has no matching User gets the same InvalidUser
                            // message as an unknown merchant id.
                            resp.Status = MessageLog.Failed.ToString();
                            resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            resp.Message = GenericHandler.GetResourceValue("InvalidUser", UserLanguage);
                        }
                    }
                    else
                    {
                        // An unknown merchant_id leaves every table untouched.
                        resp.Status = MessageLog.Failed.ToString();
                        resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        resp.Message = GenericHandler.GetResourceValue("InvalidUser", UserLanguage);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are logged through ErrorLogging and reported with the same
                // InvalidUser message, so callers cannot tell them apart from a missing user.
                resp.Status = MessageLog.Failed.ToString();// Failed
                resp.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                resp.Message = GenericHandler.GetResourceValue("InvalidUser", UserLanguage);
                ErrorLogging.LogError(Ex);
            }
            // The response always comes back with Status, StatusCode and Message set by one of the
            // branches above.
            return resp;
        }
        #endregion
    }
}

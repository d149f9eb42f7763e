/*
 * Data-access methods that read and write the app's Entity Framework context, each opening its own
 * MobileApp_Entities for one call and returning a response whose Message, Status and StatusCode
 * are filled from localized resource strings. Onboarding inserts a User row, then a
 * MerchantBasicInformation row and a TapMerchantDetails row that both copy the new user's id,
 * saving after each insert. The bank lookup projects every BankDetails row into the response. The
 * register listing resolves the caller through a stored procedure, picks the owning account id,
 * and builds one entry per row of a second procedure, turning the selected bill and coin flags
 * into string lists. Every method catches any exception, logs it and returns a failed response
 * instead of throwing.
 */
using log4net;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Data.Entity.Validation;
using System.Linq;
using System.Transactions;
using static MobileApp.Utility.GenericHandler;
using CashTrackingModel = MobileApp.Model.CashTrackingModel;

namespace MobileApp.DAL
{

    public partial class DLUserDetails
    {
        #region Marketing User

        /// <summary>
        /// MarketingMerchantOnboarding.
        /// </summary>
        /// <param name="request">MerchantDetailRequest</param>
        /// <returns>MerchantDetailResponse.</returns>
        public MerchantDetailResponse MarketingMerchantOnboarding(MerchantDetailRequest request)
        {
            // The same response object is returned on every path, including the early validation
            // exits and the catch block.
            MerchantDetailResponse response = new MerchantDetailResponse();
            User user = new User();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            TapMerchantDetails tapMerchantDetails = new TapMerchantDetails();
            // Language is fixed to "US" for every resource lookup in this method and is never
            // replaced here, unlike GetCTUserList, which reads the caller's stored language.
            string language = "US";
            try
            {
                // The context is disposed when the using block ends, including on the early
                // returns below.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The phone number is checked first, so a request missing both phone and email
                    // gets the phone message, not the email one.
                    if (String.IsNullOrEmpty(request.PhoneNumber))
                    {
                        response.Message = GetResourceValue("InvalidPhoneNo", language);
                        response.Status = GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        return response;
                    }
                    if (!String.IsNullOrEmpty(request.EmailId))
                    {
                        // Only users not marked deleted are counted, so an email held only by
                        // soft-deleted users can be onboarded again.
                        var user1 = db.User.Where(x => x.EmailId == request.EmailId && x.IsDelete == false).Count();
                        if (user1 > 0)
                        {
                            response.Message = GetResourceValue("emailIdAlreadyExist", language);
                            response.Status = GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            return response;
                        }

                        if (!String.IsNullOrEmpty(request.EmailId))
                        {
                            // The email also becomes the UserName.
                            user.EmailId = request.EmailId;
                            user.FirstName = request.FirstName;
                            user.LastName = request.LastName;
                            user.UserName = request.EmailId;
                            user.PhoneNumber = request.PhoneNumber;
                            // Parts are joined with single spaces and null parts become empty
                            // strings, so Address "1 Main", City null, State "TX", Country "US"
                            // gives "1 Main  TX US" with a double space.
                            user.Address = request.Address + " " + request.City + " " + request.State + " " + request.Country;
                            // Country code and currency code are the same fixed values for every
                            // user onboarded here; request.Country only affects
                            // MerchantBasicInformation below.
                            user.CountryCode = "USA";
                            user.CurrencyCode = "840";
                            user.MerchantZipCode = request.zip;
                            // With no password in the request, both password fields keep their
                            // default values, and TapMerchantDetails copies that default.
                            if (!String.IsNullOrEmpty(request.Password))
                            {
                                // Two forms are stored: one from GetEncryptedPassword and one from
                                // EncryptManager.Encrypt; only the first is copied to
                                // TapMerchantDetails.
                                user.Password = GetEncryptedPassword(request.Password);
                                user.EncryptedPassword = EncryptManager.Encrypt(request.Password);
                            }
                            // The flags and counters below are fixed defaults: the new user is an
                            // active admin with view, add, delete and update rights, and its tax
                            // amounts and counters start at zero.
                            user.IsActive = true;
                            user.LaneNumber = 0;
                            user.SystemTrace = 0;
                            user.RetrievalRefNo = 0;
                            user.IsAdmin = true;
                            user.TimeZoneID = 85;
                            user.TimeZone = request.TimeZone;
                            user.CanView = true;
                            user.CanAdd = true;
                            user.CanDelete = true;
                            user.CanUpdate = true;
                            user.RoleID = 1;
                            user.IsFirstTimeLogin = false;
                            user.IsParentLogin = false;
                            user.IsEmployee = true;
                            user.IsMrdc = false;
                            user.CanResetPassword = true;
                            user.isComCardProcess = 0;
                            user.CreatedOn = DateTime.UtcNow;
                            user.OptInOptOut = true;
                            user.IsServiceTax = false;
                            user.IsOptBlue = false;
                            user.IsPFACId = false;
                            user.IsPinGenerate = false;
                            user.IsDelete = false;
                            user.IsPartialAuth = false;
                            user.IsPending = false;
                            user.IsReducedStateTax = false;
                            user.MunicipalTaxs = 0;
                            user.ReducedStateTax = 0;
                            user.ServiceTax = 0;
                            user.IsAllowLotoGeneration = false;
                            // The next two inserts copy user.UserId, so this save has to run
                            // first. Each of the three saves commits on its own; if a later one
                            // throws, the catch reports failure while the rows already saved
                            // remain.
                            db.User.Add(user);
                            db.SaveChanges();
                            if (user != null)
                            {
                                merchantBasicInformation.UserID = user.UserId;
                                merchantBasicInformation.MerchantPhoneNumber = user.PhoneNumber;
                                merchantBasicInformation.MerchantBusinessPhoneNumber = user.PhoneNumber;
                                merchantBasicInformation.EmailAddress = user.EmailId;
                                // Country starts as "US" and is replaced by request.Country only
                                // when that value is non-empty.
                                merchantBasicInformation.Country = "US";
                                if (!string.IsNullOrEmpty(request.Country))
                                {
                                    merchantBasicInformation.Country = request.Country;
                                }
                                merchantBasicInformation.Language = "US";
                                merchantBasicInformation.CreatedDate = DateTime.UtcNow;
                                merchantBasicInformation.IsUSBased = true;
                                merchantBasicInformation.IsSales = false;
                                // ApplicationID is whatever EncryptManager.ApplicationID returns
                                // for this new row.
                                merchantBasicInformation.ApplicationID = EncryptManager.ApplicationID();
                                merchantBasicInformation.IsAcceptTermsAndConditions = true;
                                merchantBasicInformation.CurrentLocationNumber = 1;
                                db.MerchantBasicInformation.Add(merchantBasicInformation);
                                db.SaveChanges();
                            }
                            if (user != null)
                            {
                                tapMerchantDetails.UserID = user.UserId;
                                // This is the value produced by GetEncryptedPassword, not the raw
                                // request password.
                                tapMerchantDetails.Password = user.Password;
                                tapMerchantDetails.FirstName = user.FirstName;
                                tapMerchantDetails.LastName = user.LastName;
                                // The request's DBAName is stored as the company name.
                                tapMerchantDetails.Company = request.DBAName;
                                tapMerchantDetails.Email = user.EmailId;
                                tapMerchantDetails.PhoneNumber = user.PhoneNumber;
                                tapMerchantDetails.TapMerchantID = request.TapMerchantID;
                                // The record is marked as a marketing onboarding, with the payment
                                // and login flags off.
                                tapMerchantDetails.IsPayment = false;
                                tapMerchantDetails.IsMarketing = true;
                                tapMerchantDetails.IsLogin = false;
                                tapMerchantDetails.IsFirstLogin = false;
                                tapMerchantDetails.CreatedDate = DateTime.UtcNow;
                                db.TapMerchantDetails.Add(tapMerchantDetails);
                                db.SaveChanges();
                            }


                            // On success the caller receives the new user's id.
                            response.UserId = user.UserId;
                            response.Message = GetResourceValue("MerchantOnboarded", language);
                            response.Status = GetResourceValue("Success", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                        else
                        {
                            response.Message = GetResourceValue("MerchantNotOnboarded", language);
                            response.Status = GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            return response;
                        }
                    }
                    else
                    {
                        // An empty email ends onboarding with InvalidEmail, so both phone and
                        // email are required.
                        response.Message = GetResourceValue("InvalidEmail", language);
                        response.Status = GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                 // Any exception, including one from a save, is logged and reported as
                 // MerchantNotOnboarded.
                 ErrorLogging.LogError(ex);
                response.Message = GetResourceValue("MerchantNotOnboarded", language);
                response.Status = GetResourceValue("Failed", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
            }
            return response;
        }
        #endregion

        #region Get Bank Details

        /// <summary>
        /// GetBankDetails.
        /// </summary>
        /// <returns>GetBankDetailsResponse.</returns>
        public GetBankDetailsResponse GetBankDetails()
        {
            // Every BankDetails row is returned; there is no filter by bank or user.
            GetBankDetailsResponse response = new GetBankDetailsResponse();
            string language = "US";
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The whole table is loaded into memory before the projection below.
                    var lstBankdetails = db.BankDetails.ToList();
                    // An empty table yields a Failed status and leaves bankDetails unset.
                    if (lstBankdetails != null && lstBankdetails.Count > 0)
                    {

                        // The projection is deferred and runs at the ToList call below, over rows
                        // already in memory, so it issues no further query.
                        var bankDetailsRes = lstBankdetails.Select(obj => new GetBankDetailsResponse.GetBankDetails()
                        {
                            ID = obj.ID,
                            BankName = obj.BankName,
                            RoutingNumber = obj.RoutingNumber,
                            IsCoopAndFedCu = obj.IsCoopAndFedCu,
                        });
                        if (bankDetailsRes != null)
                        {
                            response.bankDetails = bankDetailsRes.ToList();
                            response.Message = GenericHandler.GetResourceValue("Success", language);
                            response.Status = GenericHandler.GetResourceValue("Success", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                    }
                    else
                    {
                        // The empty case uses "Failed" for both Message and Status, the same as
                        // the error path.
                        response.Message = GenericHandler.GetResourceValue("Failed", language);
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                 // Errors are logged and reported exactly like the empty case, so the response
                 // alone cannot tell them apart.
                 ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("Failed", language);
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
            }
            return response;
        }

        #endregion
        /// <summary>
        /// Lists the cash-tracking registers for the logged-in user: resolves the user and
        /// language, reads the owning account's terminal id, then maps each row of the register
        /// procedure into a response entry with bill and coin lists.
        /// </summary>
        public CashTrackingModel.RegisterResponseList GetCTUserList(CashTrackingModel.RegisterRequest registerRequest)
        {
            CashTrackingModel.RegisterResponseList response = new CashTrackingModel.RegisterResponseList();
            // Collects one entry per row returned by the register procedure.
            System.Collections.Generic.List<CashTrackingModel.GetRegisterResponse> eachRegisterResponseList = new System.Collections.Generic.List<CashTrackingModel.GetRegisterResponse>();
            // Bill and coin lists are created anew for each row inside the loop, so entries never
            // share a list.
            System.Collections.Generic.List<string> billsList = null;
            System.Collections.Generic.List<string> coinsList = null;

            // Holds the owning account: the parent for a sub-user, otherwise the user itself.
            int userId = 0;

            // Stays "US" until the user's stored language is read; the catch also uses whichever
            // value was set when the failure happened.
            string language = "US";
            string Terminal_Id = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Looks the caller up by logged-in name and parent user id; only the first
                    // returned row is used.
                    var user = db.usp_MultipleMobileMerchantIdByEmailId(registerRequest.LoggedInUserName, registerRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(user, null))
                    {
                        // Replaces the default language with the one stored for this user, passing
                        // whether the user is a sub-user.
                        language = objDLDetails.GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                    }
                    // For a sub-user with UserId 42 and Parent_UserId 7, userId becomes 7; for a
                    // top-level user with UserId 42 it stays 42.
                    if (user.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(user.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(user.UserId);
                    }
                    // The terminal id comes from the owning account's row, so a sub-user reports
                    // the parent's CreditTerminalID, and every entry carries the same value.
                    Terminal_Id = db.User.Where(x => x.UserId == userId).FirstOrDefault().CreditTerminalID;
                    // The procedure receives the caller's own UserId and IsSubUser flag, not the
                    // resolved owning userId.
                    var cashtrackuserList = db.usp_GetCashTrackUserDetails(user.UserId, user.IsSubUser).ToList();
                    if (cashtrackuserList != null && cashtrackuserList.Count > 0)
                    {
                        foreach (var item in cashtrackuserList)
                        {
                            CashTrackingModel.GetRegisterResponse getRegisterResponse = new CashTrackingModel.GetRegisterResponse();
                            billsList = new System.Collections.Generic.List<string>();
                            coinsList = new System.Collections.Generic.List<string>();

                            // The CT user id is sent back as a string.
                            getRegisterResponse.CT_UserId = Convert.ToString(item.CT_UserId);
                            getRegisterResponse.CT_UserName = item.CT_UserName;
                            // MerchantId comes from the caller's lookup row, not from the register
                            // row, so it is identical on every entry.
                            getRegisterResponse.MerchantId = user.MerchantId;
                            getRegisterResponse.DeviceName = item.DeviceName;
                            getRegisterResponse.Terminal_Id = Terminal_Id;
                            getRegisterResponse.LoggedInUserName = registerRequest.LoggedInUserName;
                            getRegisterResponse.isRegisterNew = Convert.ToBoolean(item.isRegisterNew);
                            getRegisterResponse.isSubUser = Convert.ToBoolean(item.isSubUser);
                            getRegisterResponse.ListofMailId = item.ListofMailId;
                            getRegisterResponse.IsAdmin = Convert.ToBoolean(item.IsAdmin);
                            getRegisterResponse.IsOwner = Convert.ToBoolean(item.IsOwner);
                            getRegisterResponse.RoleName = item.RoleName;
                            // GetValueOrDefault turns a null RoleID, CreatedBy or ParentUserId
                            // into 0.
                            getRegisterResponse.RoleID = item.RoleID.GetValueOrDefault();
                            getRegisterResponse.CreatedBy = item.CreatedBy.GetValueOrDefault();
                            // A null date becomes an empty string through Convert.ToString; other
                            // dates use the current culture's format.
                            getRegisterResponse.CreatedDate = Convert.ToString(item.CreatedOn);
                            getRegisterResponse.ModifiedDate = Convert.ToString(item.ModifiedOn);
                            getRegisterResponse.ParentUserId = item.ParentUserId.GetValueOrDefault();
                            getRegisterResponse.isRegister = Convert.ToBoolean(item.isRegister);
                            getRegisterResponse.isPastCount = Convert.ToBoolean(item.isPastCount);
                            getRegisterResponse.isActive = Convert.ToBoolean(item.IsActive);
                            getRegisterResponse.isDeleted = Convert.ToBoolean(item.IsDelete);

                            getRegisterResponse.isEmailDailyshiftRepost = Convert.ToBoolean(item.isEmailDailyshiftRepost);
                            getRegisterResponse.isEmployeeAllowedToManageShift = Convert.ToBoolean(item.isEmployeeAllowedToManageShift);
                            getRegisterResponse.CashOutToUser = Convert.ToString(item.CashOutToUser);
                            // The source column is spelled AdditonalDeviceName and maps to
                            // AdditionalDeviceName in the response.
                            getRegisterResponse.AdditionalDeviceName = Convert.ToString(item.AdditonalDeviceName);
                            // The lists are attached before they are filled; because these are the
                            // same list objects, the additions below still appear in the response.
                            getRegisterResponse.Bills = billsList;
                            getRegisterResponse.Coins = coinsList;

                            // A denomination is added only when its flag equals exactly 1; 0, null
                            // or any other value skips it. Bills are added from largest to
                            // smallest, so flags set for 20, 5 and 1 give Bills ["20", "5", "1"].
                            if (item.isSelected_dollar_100 == 1)
                            {
                                billsList.Add("100");
                            }
                            if (item.isSelected_dollar_50 == 1)
                            {
                                billsList.Add("50");
                            }
                            if (item.isSelected_dollar_20 == 1)
                            {
                                billsList.Add("20");
                            }
                            if (item.isSelected_dollar_10 == 1)
                            {
                                billsList.Add("10");
                            }
                            if (item.isSelected_dollar_5 == 1)
                            {
                                billsList.Add("5");
                            }
                            if (item.isSelected_dollar_2 == 1)
                            {
                                billsList.Add("2");
                            }
                            if (item.isSelected_dollar_1 == 1)
                            {
                                billsList.Add("1");
                            }
                            // Coins are listed in cents, largest first; flags set for 25c and 1c
                            // give Coins ["25", "1"].
                            if (item.isSelected_coin_50c == 1)
                            {
                                coinsList.Add("50");
                            }
                            if (item.isSelected_coin_25c == 1)
                            {
                                coinsList.Add("25");
                            }
                            if (item.isSelected_coin_10c == 1)
                            {
                                coinsList.Add("10");
                            }
                            if (item.isSelected_coin_5c == 1)
                            {
                                coinsList.Add("5");
                            }
                            if (item.isSelected_coin_1c == 1)
                            {
                                coinsList.Add("1");
                            }

                            // The entry is added after its lists are filled, though the order does
                            // not matter since the lists are shared by reference.
                            eachRegisterResponseList.Add(getRegisterResponse);
                        }

                        // The list is returned only when at least one row exists.
                        response.ResponseData = eachRegisterResponseList;
                        response.Message = GenericHandler.GetResourceValue("Success", language);
                        response.Status = GenericHandler.GetResourceValue("Success", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                    }
                    else
                    {
                        // No rows gives RegisterNotFound with a Failed status and leaves
                        // ResponseData at its default.
                        response.Message = GenericHandler.GetResourceValue("RegisterNotFound", language);
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                 // Any error, including a failed lookup of the caller or terminal, is logged and
                 // reported as RegisterNotFound, the same message as the empty case.
                 ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("RegisterNotFound", language);
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return response;
        }
    }
}

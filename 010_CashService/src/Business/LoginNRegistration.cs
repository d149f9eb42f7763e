/*
 * Handles merchant user login, registration, profile update, password reset, merchant lookup and
 * one-time security key issuance against CashServiceContext. Each public method opens its own
 * context in a using block and brackets its work with GenericHandler start and end traces. On an
 * exception, most methods dump the shared GenericHandler.TraceLog through ErrorLogging, clear it,
 * log the exception and rethrow. Passwords are stored and compared as the output of
 * GetEncryptedPassword, which registration, reset and AuthenticateUser all call. Device (non-web)
 * login requires a SecurityCode row that GenerateSecurityKey creates and links through
 * User.SecurityCodeID, and a successful device login marks that row IsUsed so the same code cannot
 * pass the login join again.
 */
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Security.AccessControl;

namespace CashService.Business
{
    /// <summary>
    /// Holds no fields of its own; every method works only on its arguments, a fresh database
    /// context and the static GenericHandler trace buffer.
    /// </summary>
    public static class LoginNRegistration
    {
        #region User Login
        /// <summary>
        /// Picks one of two login paths from IsWebLogin and reports the outcome through
        /// ResponseCode and ResponseMessage rather than by throwing; only database or runtime
        /// errors escape, after being logged.
        /// </summary>
        public static LoginResponse UserAuthenication(LoginRequest objLogin)
        {
            var strFunctionName = "UserAuthenication";
            // The parameter trace uses objLogin's own string form, so what reaches the trace
            // depends on LoginRequest's ToString.
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append("objLogin : ");
            stbParameters.Append(objLogin);
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            LoginResponse objLoginResponse = new LoginResponse();
            // The context lives only for this call; the return inside the using block still
            // disposes it before control leaves the method.
            using (var ent = new CashServiceContext())
            {
                try
                {
                    // Typed as dynamic because each branch projects into an anonymous type, so
                    // every member access on objUser below is bound at run time.
                    dynamic objUser = null;
                    if (objLogin.IsWebLogin)
                    {
                        // Web path: matches on user name alone, with the password checked
                        // afterwards by AuthenticateUser. SingleOrDefault yields null when no row
                        // matches and throws when two users share the name, which the catch below
                        // logs and rethrows.
                        objUser = ent.User.Where(x => x.UserName == objLogin.userName).Select(user => new
                        {
                            user.UserId,
                            user.IsActive,
                            user.Password,
                            user.UserName,
                            user.IsAdmin,
                            user.CreatedOn,
                            user.EmailId,
                            user.FirstName,
                            user.LastName,
                            user.IsTaxesEnables,
                            user.SaleTax,
                            user.MunicipalTaxs,
                            user.CreditMerchantID,
                            user.CreditTerminalID,
                            user.SecurityCodeID
                        }).SingleOrDefault();
                    }
                    else
                    {
                        // Device path: an inner join between the active user with this name and an
                        // unused SecurityCode whose code equals SecurityKeyCode. A user whose
                        // SecurityCodeID is null, whose code differs, or whose code is already
                        // used yields no row, so objUser stays null. The Id is cast to int? so
                        // that both join keys have the same nullable type.
                        objUser = ent.User.Where(x => x.UserName == objLogin.userName && x.IsActive)
                            .Join(ent.SecurityCode.Where(x => x.SecurityCode1 == objLogin.SecurityKeyCode && !x.IsUsed),
                            user => user.SecurityCodeID,
                            security => (int?)security.Id,
                            (user, security) => new
                            {
                                user.UserId,
                                user.IsActive,
                                user.Password,
                                user.UserName,
                                user.IsAdmin,
                                user.CreatedOn,
                                user.EmailId,
                                user.FirstName,
                                user.LastName,
                                user.IsTaxesEnables,
                                user.SaleTax,
                                user.MunicipalTaxs,
                                user.CreditMerchantID,
                                user.CreditTerminalID,
                                user.SecurityCodeID
                            }).SingleOrDefault();
                    }
                    // Both paths share this check, so an unknown user, an inactive device user and
                    // a wrong or used device code all produce the same failure message.
                    if (Equals(objUser, null))
                    {
                        objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinFailure;
                        objLoginResponse.ResponseMessage = Resource.LF;
                    }
                    else if (objLogin.IsWebLogin)
                    {
                        // Only the web path compares passwords; the device path relies on the
                        // security code join instead.
                        if (AuthenticateUser(objUser, objLogin))
                        {
                            objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinSuccess;
                            objLoginResponse.ResponseMessage = Resource.LS;
                            objLoginResponse.UserName = objUser.UserName;
                            objLoginResponse.MerchantId = objUser.CreditMerchantID;
                            objLoginResponse.TerminalID = objUser.CreditTerminalID;
                            objLoginResponse.FirstName = objUser.FirstName;
                            objLoginResponse.LastName = objUser.LastName;
                            objLoginResponse.MerchantEmail = objUser.EmailId;
                        }
                        else
                        {
                            // A wrong password uses Resource.EP, which keeps it distinct from the
                            // unknown-user case that uses Resource.LF.
                            objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinFailure;
                            objLoginResponse.ResponseMessage = Resource.EP;
                        }
                    }
                    else if (!objLogin.IsWebLogin)
                    {
                        // The join has already verified the user and the unused code, so success
                        // is set without any password check.
                        objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinSuccess;
                        objLoginResponse.ResponseMessage = Resource.LS;
                        objLoginResponse.UserName = objUser.UserName;
                        objLoginResponse.MerchantId = objUser.CreditMerchantID;
                        objLoginResponse.TerminalID = objUser.CreditTerminalID;
                        objLoginResponse.FirstName = objUser.FirstName;
                        objLoginResponse.LastName = objUser.LastName;
                        objLoginResponse.MerchantEmail = objUser.EmailId;

                        // Copied into a typed local because a LINQ to Entities predicate is an
                        // expression tree, and expression trees cannot contain dynamic operations.
                        int userid = objUser.UserId;
                        // FirstOrDefault takes any one matching device row; when none exists,
                        // BusinessName is left unset.
                        TelnoTorInfo DeviceData = ent.TelnoTorInfo.Where(E => E.UserID == userid).FirstOrDefault();
                        if (!Equals(DeviceData, null))
                        {
                            objLoginResponse.BusinessName = DeviceData.MerchantName;
                        }

                        // The join guarantees a matching code here, so SecurityCodeID is non-null
                        // and the run-time conversion to int succeeds.
                        int Securitykeyid = objUser.SecurityCodeID;
                        SecurityCode SecurityKeycode = ent.SecurityCode.Where(x => x.Id == Securitykeyid).SingleOrDefault();
                        if (SecurityKeycode != null)
                        {
                            // Marking the code used is what makes it one-time: the !x.IsUsed
                            // filter in the join rejects it on the next device login until
                            // GenerateSecurityKey links a new code.
                            SecurityKeycode.IsUsed = true;
                            ent.SaveChanges();
                        }
                    }
                    else
                    {
                        objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinFailure;
                        objLoginResponse.ResponseMessage = Resource.EP;
                    }
                    // The end trace is reached only when no exception occurs; on failure, the
                    // catch writes out the accumulated trace instead.
                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
                catch (Exception ex)
                {
                    // TraceLog is static and shared, so it is written out and then cleared here to
                    // keep the next call's trace from starting with this call's entries.
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    // A bare throw rethrows the same exception with its original stack trace.
                    throw;
                }
                return objLoginResponse;
            }
        }
        #endregion

        #region User registration
        /// <summary>
        /// Creates a user only when no row has this user name and the request is not flagged as an
        /// update; otherwise it returns the UserAlreadyExist status with UserId 0, including for
        /// update requests on names that are still free.
        /// </summary>
        public static RegistrationResponse UserRegistration(RegistrationRequest objRegister)
        {
            var strFunctionName = "UserRegistration";
            StringBuilder stbParameters = new StringBuilder();
            // Nothing is appended to stbParameters, so this trace records the function name with
            // an empty parameter list.
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            int Userid = 0;
            RegistrationResponse objRegistrationResponse = new RegistrationResponse();
            using (var ent = new CashServiceContext())
            {
                try
                {
                    int Count = 0;
                    // Counts existing rows with this exact user name; any count above zero takes
                    // the already-exists branch.
                    Count = ent.User.Where(x => x.UserName == objRegister.UserName).Count();
                    if (Count == 0 && !objRegister.IsUpdateRequest)
                    {
                        User user = new User();
                        user.UserName = objRegister.UserName;
                        // Stored through the same hashing that AuthenticateUser applies at login,
                        // so the stored value and the login hash match for the same text.
                        user.Password = GetEncryptedPassword(objRegister.Password);
                        user.FirstName = objRegister.FirstName;
                        user.MiddleName = objRegister.MiddleName;
                        user.CreditMerchantID = objRegister.MerchantId;
                        user.CreditTerminalID = objRegister.TerminalId;
                        user.LastName = objRegister.LastName;
                        user.Address = objRegister.Address;
                        user.EmailId = objRegister.EmailId;
                        // Uses the server's local time, not UTC.
                        user.CreatedOn = DateTime.Now;
                        user.CreatedBy = objRegister.CreatedBy;
                        user.IsActive = true;
                        user.MerchantZipCode = objRegister.MerchantZipCode;
                        user.CountryCode = objRegister.CountryCode;
                        user.CurrencyCode = objRegister.CurrencyCode;
                        user.IsTaxesEnables = objRegister.IsTaxesEnable;
                        user.SaleTax = Convert.ToDouble(objRegister.SaleTax);
                        user.MunicipalTaxs = Convert.ToDouble(objRegister.MunicipalTax);
                        user.SystemTrace = 0;
                        user.SellerID = objRegister.SellerID;
                        user.IsTaxAutoCalculate = objRegister.IsSplittingofTaxes;
                        user.IsServiceTax = objRegister.IsServiceTax;
                        user.ServiceTax = Convert.ToDouble(objRegister.ServiceTax);
                        // Registration always creates non-admin users; MerchantInfoEdit later
                        // filters on IsAdmin == false.
                        user.IsAdmin = false;
                        user.DeviceType = objRegister.DeviceType;
                        user.Token = objRegister.UserToken;
                        ent.User.Add(user);
                        // Saving here lets the database generate UserId, which Entity Framework
                        // writes back into user before the device row below refers to it.
                        ent.SaveChanges();
                        // The comparison ignores case, so "Clover" or "CLOVER" also matches. A
                        // null DeviceType throws here, after the user row has already been saved.
                        // Only this branch sets UserId on the response; other device types return
                        // the default UserId.
                        if (objRegister.DeviceType.ToString().ToLower().Equals("clover"))
                        {
                            objRegistrationResponse.UserId = user.UserId;
                            TelnoTorInfo telnoTortInfo = new TelnoTorInfo();
                            telnoTortInfo.ControlNumber = objRegister.ControlNumber;
                            telnoTortInfo.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);
                            telnoTortInfo.CreatedOn = DateTime.Now;
                            telnoTortInfo.MerchantCity = objRegister.MerchantCity;
                            telnoTortInfo.MerchantName = objRegister.MerchantName;
                            telnoTortInfo.MerchantNumber = objRegister.MerchantNumber;
                            telnoTortInfo.MerchantState = objRegister.MerchantState;
                            telnoTortInfo.MerchantTaxID = objRegister.MerchantTaxID;
                            telnoTortInfo.MerchantZip = objRegister.MerchantZip;
                            // Links the device row to the new user through the key generated by
                            // the first SaveChanges.
                            telnoTortInfo.UserID = objRegistrationResponse.UserId;
                            ent.TelnoTorInfo.Add(telnoTortInfo);
                            ent.SaveChanges();
                        }
                        // Both device branches end here, and the caller's token is echoed back.
                        objRegistrationResponse.Status = Resource.Registrationsuccess;
                        objRegistrationResponse.ResponseCode = CashTransactionStaticValue.RegistrationSuccess;
                        objRegistrationResponse.UserToken = objRegister.UserToken;
                    }
                    else
                    {
                        objRegistrationResponse.UserId = Userid;
                        objRegistrationResponse.Status = Resource.UserAlreadyExist;
                        objRegistrationResponse.ResponseCode = CashTransactionStaticValue.RegistrationFailure;
                    }
                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException e)
                {
                    foreach (var eve in e.EntityValidationErrors)
                    {
                        Console.WriteLine("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                            eve.Entry.Entity.GetType().Name, eve.Entry.State);
                        foreach (var ve in eve.ValidationErrors)
                        {
                            Console.WriteLine("- Property: \"{0}\", Error: \"{1}\"",
                                ve.PropertyName, ve.ErrorMessage);
                        }
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    // The response fields set below are not returned to the caller, because the
                    // exception is rethrown right after them.
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    objRegistrationResponse.Status = Resource.RegistrationFailed;
                    objRegistrationResponse.ResponseCode = CashTransactionStaticValue.RegistrationFailure;
                    throw;
                }
                return objRegistrationResponse;
            }
        }
        #endregion

        #region Update Registration

        /// <summary>
        /// Overwrites the profile, tax and merchant/terminal fields of the user found by UserId,
        /// but not the user name, password, token or device type. For any device type other than
        /// "dejavoo", it also updates the user's existing device row. No device row is created when
        /// one is missing.
        /// </summary>
        public static RegistrationResponse UpdateUserRegistration(RegistrationRequest objRegister)
        {
            var strFunctionName = "UpdateUserRegistration";
            StringBuilder stbParameters = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            RegistrationResponse objRegistrationResponse = new RegistrationResponse();
            using (var ent = new CashServiceContext())
            {
                try
                {
                        // Looks up by key, so at most one row is expected; null leads to the
                        // UpdationFailed branch.
                        User user = ent.User.Where(x => x.UserId == objRegister.UserId).SingleOrDefault();
                    if (user != null)
                    {
                        user.FirstName = objRegister.FirstName;
                        user.MiddleName = objRegister.MiddleName;
                        user.LastName = objRegister.LastName;
                        user.Address = objRegister.Address;
                        user.EmailId = objRegister.EmailId;
                        user.ModifiedOn = DateTime.Now;
                        user.ModifiedBy = objRegister.ModifiedBy;
                        user.MerchantZipCode = objRegister.MerchantZipCode;
                        user.CountryCode = objRegister.CountryCode;
                        user.CurrencyCode = objRegister.CurrencyCode;
                        user.IsTaxesEnables = objRegister.IsTaxesEnable;
                        user.SaleTax = Convert.ToDouble(objRegister.SaleTax);
                        user.MunicipalTaxs = Convert.ToDouble(objRegister.MunicipalTax);
                        user.SellerID = objRegister.SellerID;
                        user.IsTaxAutoCalculate = objRegister.IsSplittingofTaxes;
                        user.IsServiceTax = objRegister.IsServiceTax;
                        user.ServiceTax = Convert.ToDouble(objRegister.ServiceTax);
                        user.CreditMerchantID = objRegister.MerchantId;
                        user.CreditTerminalID = objRegister.TerminalId;
                        // The user changes are committed here, before the device row is touched,
                        // so they persist even if the second save fails.
                        ent.SaveChanges();
                        // Case-insensitive comparison. A null DeviceType throws a
                        // NullReferenceException, which the validation-only catch below does not
                        // handle, so it reaches the caller without being logged here.
                        if (!objRegister.DeviceType.ToLower().Equals("dejavoo"))
                        {
                            // Uses SingleOrDefault, so more than one device row for the user
                            // throws here, whereas login takes the first such row.
                            TelnoTorInfo telnoTortInfo = ent.TelnoTorInfo.Where(x => x.UserID == objRegister.UserId).SingleOrDefault();
                            if (telnoTortInfo != null)
                            {
                                telnoTortInfo.ControlNumber = objRegister.ControlNumber;
                                telnoTortInfo.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);
                                // CreatedOn and CreatedBy on the device row are replaced with the
                                // time and value of this update.
                                telnoTortInfo.CreatedOn = DateTime.Now;
                                telnoTortInfo.MerchantCity = objRegister.MerchantCity;
                                telnoTortInfo.MerchantName = objRegister.MerchantName;
                                telnoTortInfo.MerchantNumber = objRegister.MerchantNumber;
                                telnoTortInfo.MerchantState = objRegister.MerchantState;
                                telnoTortInfo.MerchantTaxID = objRegister.MerchantTaxID;
                                telnoTortInfo.MerchantZip = objRegister.MerchantZip;
                                ent.SaveChanges();
                            }
                        }
                        objRegistrationResponse.Status = Resource.Updationsuccess;
                        objRegistrationResponse.ResponseCode = CashTransactionStaticValue.UpdateionSuccess;
                    }
                    else
                    {
                        // Echoes the requested UserId so the caller can tell which id was not
                        // found; the code reused is RegistrationFailure.
                        objRegistrationResponse.UserId = objRegister.UserId;
                        objRegistrationResponse.Status = Resource.UpdationFailed;
                        objRegistrationResponse.ResponseCode = CashTransactionStaticValue.RegistrationFailure;
                    }
                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    objRegistrationResponse.Status = Resource.RegistrationFailed;
                    objRegistrationResponse.ResponseCode = CashTransactionStaticValue.RegistrationFailure;
                    throw;
                }
                return objRegistrationResponse;
            }
        }
        #endregion

        #region Reset password
        /// <summary>
        /// Sets a new password hash for a user. With an OldPassword supplied, the user is matched
        /// by name together with that password's hash; with an empty or null OldPassword, it is
        /// matched by name alone.
        /// </summary>
        public static ResetPasswordResponse ResetPassword(ResetPasswordRequest objReset)
        {
            var strFunctionName = "ResetPassword";
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append("UserName : ");
            stbParameters.Append(objReset.UserName);
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            // The placeholder instance is always replaced by the query result below, which may be
            // null.
            User user = new User();
            ResetPasswordResponse objResponse = new ResetPasswordResponse();
            // Both values are hashed before the database is opened; an empty or null input becomes
            // string.Empty instead of a hash.
            string oldPassword = string.IsNullOrEmpty(objReset.OldPassword) ? string.Empty : LoginNRegistration.GetEncryptedPassword(objReset.OldPassword);
            string newPassword = string.IsNullOrEmpty(objReset.NewPassword) ? string.Empty : LoginNRegistration.GetEncryptedPassword(objReset.NewPassword);
            using (var ent = new CashServiceContext())
            {
                try
                {
                    // Picks the lookup: by name only, or by name plus the stored hash of the old
                    // password.
                    if (string.IsNullOrEmpty(oldPassword))
                        user = ent.User.Where(x => x.UserName == objReset.UserName).SingleOrDefault();
                    else
                        user = ent.User.Where(x => x.UserName == objReset.UserName && x.Password == oldPassword).SingleOrDefault();
                    if (user != null)
                    {
                        user.Password = newPassword;
                        ent.SaveChanges();
                        // Both flags are set together, so a caller cannot tell an unknown user
                        // name from a wrong old password; both give false/false.
                        objResponse.IsValidOldPassWord = true;
                        objResponse.IsPassWordReset = true;
                    }
                    else
                    {
                        objResponse.IsValidOldPassWord = false;
                        objResponse.IsPassWordReset = false;
                    }

                }
                catch (Exception ex)
                {
                    // Wraps the error in a plain Exception that carries only the message; the
                    // original type and stack trace are not kept, and nothing is sent to
                    // ErrorLogging.
                    objResponse.IsValidOldPassWord = false;
                    objResponse.IsPassWordReset = false;
                    throw new Exception(ex.Message);
                }
            }
            return objResponse;
        }
        #endregion

        #region Authenticate user
        /// <summary>
        /// Returns true only when the stored Password equals the hash of the trimmed request
        /// password. user is dynamic, so a missing or null Password member fails at run time and is
        /// logged and rethrown instead of returning false.
        /// </summary>
        public static bool AuthenticateUser(dynamic user, LoginRequest objLogin)
        {
            // The name comes from reflection rather than a literal, unlike the other methods.
            var strFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            // The initial true is always overwritten by the comparison below when no exception
            // occurs.
            bool status = true;
            try
            {
                // Leading and trailing whitespace is removed before hashing at login, while
                // registration and reset hash the text exactly as given.
                string password = Convert.ToString(objLogin.PassWord).Trim();
                // string.Equals is ordinal and case-sensitive, so the stored value must use the
                // same upper-case hex that GetEncryptedPassword produces.
                status = user != null && user.Password.Equals(GetEncryptedPassword(password));
                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            return status;
        }
        #endregion

        #region Merchant Information
        /// <summary>
        /// Returns merchants matched by the context's GetMerchantList call, filtered by merchant
        /// number, email and business name. When an exception occurs it is rethrown, so the empty
        /// default is returned only when no exception occurs.
        /// </summary>
        public static IEnumerable<MerchantInfo> MerchantInfo(UserlistRequest objUserlistRequest)
        {
            var strFunctionName = "MerchantInfo";
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            IEnumerable<MerchantInfo> objListMerchantInfo = Enumerable.Empty<MerchantInfo>();
            using (var ent = new CashServiceContext())
            {
                try
                {
                    // ToList runs the call while the context is still open, so no query is left
                    // pending after the using block disposes it.
                    var returnResult = ent.GetMerchantList(objUserlistRequest.MerchantNo, objUserlistRequest.Email, objUserlistRequest.BusinessName).ToList();
                    // The second ToList builds the whole list now, so the returned sequence does
                    // not depend on the disposed context or on deferred execution.
                    objListMerchantInfo =
                        returnResult.Select(user => new MerchantInfo
                        {
                            UserId = user.UserId,
                            UserName = user.UserName,
                            FirstName = user.FirstName,
                            MiddleName = user.MiddleName,
                            LastName = user.LastName,
                            EmailId = user.EmailId,
                            MerchantId = user.MerchantId,
                            TerminalID = user.TerminalID,
                            SecurityCode = user.SecurityCode,
                            IsUsed = Convert.ToBoolean(user.IsUsed),
                            BusinessName = user.MerchantName
                        }
                    ).ToList();
                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            return objListMerchantInfo;
        }
        #endregion

        #region Merchant Information Edit
        /// <summary>
        /// Loads an active non-admin user for editing. A "dejavoo" user gets user fields only; any
        /// other user is inner-joined with its device row to add merchant details and service tax.
        /// When no row matches, for example a non-dejavoo user without a device row, FirstOrDefault
        /// yields null and the method returns null, not the empty request created first.
        /// </summary>
        public static RegistrationRequest MerchantInfoEdit(int UserId)
        {
            var strFunctionName = "MerchantInfoEdit";
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            RegistrationRequest Register = new RegistrationRequest();
            using (var ent = new CashServiceContext())
            {
                try
                {
                    // ToLower runs inside SQL here, so a null DeviceType does not throw; it simply
                    // fails the match and sends the user to the join branch.
                    int UserCount = ent.User.Where(x => x.UserId == UserId && x.IsActive == true && x.IsAdmin == false && x.DeviceType.ToLower().Equals("dejavoo")).Count();

                    if (UserCount > 0)
                    {
                        // Password is filled with the stored hash, not plain text. IsServiceTax,
                        // ServiceTax and the device fields are left at their defaults in this
                        // branch.
                        Register = ent.User.Where(x => x.UserId == UserId && x.IsActive == true && x.IsAdmin == false).Select(user => new RegistrationRequest
                        {
                            UserName = user.UserName,
                            FirstName = user.FirstName,
                            MiddleName = user.MiddleName,
                            Password = user.Password,
                            LastName = user.LastName,
                            EmailId = user.EmailId,
                            MerchantId = user.CreditMerchantID,
                            TerminalId = user.CreditTerminalID,
                            Address = user.Address,
                            CountryCode = user.CountryCode,
                            CurrencyCode = user.CurrencyCode,
                            IsTaxesEnable = user.IsTaxesEnables,
                            MerchantZipCode = user.MerchantZipCode,
                            MunicipalTax = user.MunicipalTaxs,
                            SaleTax = user.SaleTax,
                            SellerID = user.SellerID,
                            IsSplittingofTaxes = user.IsTaxAutoCalculate,
                            DeviceType = user.DeviceType,
                            UserToken = user.Token
                        }).FirstOrDefault();
                    }
                    else
                    {
                        // An inner join, so a user without a device row produces nothing. With
                        // several device rows, FirstOrDefault takes whichever the database returns
                        // first, since no ordering is given.
                        Register = ent.User.Where(x => x.UserId == UserId && x.IsActive == true && x.IsAdmin == false).Join(ent.TelnoTorInfo,
                                      user => user.UserId,
                                      Obnotia => Obnotia.UserID,
                                      (user, Obnotia) => new RegistrationRequest
                                      {
                                          UserName = user.UserName,
                                          FirstName = user.FirstName,
                                          MiddleName = user.MiddleName,
                                          Password = user.Password,
                                          LastName = user.LastName,
                                          EmailId = user.EmailId,
                                          MerchantId = user.CreditMerchantID,
                                          TerminalId = user.CreditTerminalID,
                                          Address = user.Address,
                                          CountryCode = user.CountryCode,
                                          CurrencyCode = user.CurrencyCode,
                                          IsTaxesEnable = user.IsTaxesEnables,
                                          MerchantZipCode = user.MerchantZipCode,
                                          MunicipalTax = user.MunicipalTaxs,
                                          SaleTax = user.SaleTax,
                                          SellerID = user.SellerID,
                                          IsSplittingofTaxes = user.IsTaxAutoCalculate,
                                          IsServiceTax = user.IsServiceTax,
                                          ServiceTax = user.ServiceTax,
                                          ControlNumber = Obnotia.ControlNumber,
                                          MerchantCity = Obnotia.MerchantCity,
                                          MerchantName = Obnotia.MerchantName,
                                          MerchantNumber = Obnotia.MerchantNumber,
                                          MerchantState = Obnotia.MerchantState,
                                          MerchantTaxID = Obnotia.MerchantTaxID,
                                          MerchantZip = Obnotia.MerchantZip
                                      }
                                    ).FirstOrDefault();
                    }
                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
            }
            return Register;
        }
        #endregion

        #region for user login

        /// <summary>
        /// Hashes the password with MD5 and returns the hash as an upper-case hex string.
        /// </summary>
        /// <param name="password">password to be hashed</param>
        /// <returns>Returns the hex string of the hash</returns>
        private static String GetEncryptedPassword(String password)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] hash;
                UTF8Encoding encoding = new UTF8Encoding();
                // Hashes the UTF-8 bytes of the text as given, without trimming; a null password
                // throws from GetBytes.
                hash = md5.ComputeHash(encoding.GetBytes(password));
                // MD5 yields 16 bytes and "X2" writes each as two upper-case hex digits, so the
                // result is always 32 characters, for example 0x0A becomes "0A".
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
            }
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Creates a new unused 8-digit security code row and points the user's SecurityCodeID at
        /// it. Returns true only when the user exists; for an unknown userid, the code row is still
        /// saved but left unlinked, and the method returns false.
        /// </summary>
        public static bool GenerateSecurityKey(int userid)
        {
            bool issucess = false;
            var strFunctionName = "GenerateSecurityKey";
            StringBuilder stbParameters = new StringBuilder();
            stbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, stbParameters.ToString());
            try
            {
                String GeneratedSecuritykey;
                using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                {
                    // Four random bytes give a uint in the range 0 to 4294967295.
                    byte[] randomBytes = new byte[4];
                    generator.GetBytes(randomBytes);
                    uint randomValue = BitConverter.ToUInt32(randomBytes, 0);
                    // The remainder lies between 0 and 89999998, so the code lies between 10000000
                    // and 99999998 and always has 8 digits. For example, 100000000 % 89999999 =
                    // 10000001, which gives 20000001.
                    GeneratedSecuritykey = (10000000 + randomValue % 89999999).ToString();
                }
                int id = 0;
                using (var ent = new CashServiceContext())
                {
                    SecurityCode objsecrecode = new SecurityCode();
                    objsecrecode.IsUsed = false;
                    objsecrecode.SecurityCode1 = GeneratedSecuritykey;
                    ent.SecurityCode.Add(objsecrecode);
                    // Saving first lets the database assign Id, which is read back on the next
                    // line and stored on the user.
                    ent.SaveChanges();
                    id = objsecrecode.Id;
                    User user = ent.User.Where(x => x.UserId == userid).SingleOrDefault();
                    if (user != null)
                    {
                        // Replaces any earlier link; the previous code row stays in the table but
                        // no longer joins to this user at login.
                        user.SecurityCodeID = id;
                        ent.SaveChanges();
                        issucess = true;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                // Same logging sequence as the other methods: flush and clear the shared trace,
                // log the exception and its inner exception, then rethrow.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return issucess;

        }
    }
}

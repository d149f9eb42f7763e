/*
 * Carries out database operations for the mobile app through the MobileApp_Entities context. It
 * lists the transactions tied to a parent invoice, adds or updates tax rows, stores and reads
 * notification email settings, and saves a sub-user's phone number. Each method logs the
 * serialized request, opens its own context, and finds the caller with
 * usp_MultipleMobileMerchantIdByEmailId from the logged-in user name and parent user id. It then
 * picks a language and fills StatusCode, Status and Message from resource strings in that
 * language. Exceptions are logged and turned into a failed response, and the serialized response
 * is logged before it is returned.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Used to get all the transactions related to partial refund or void transaction
        /// </summary>
        /// <param name="remainItemRequest">Parent invoice number and payment type for partial refund and void transaction</param>
        public GetRelatedTransactionResponse GetRelatedTransactions(RemainItemsRequest remainItemRequest)
        {
            GetRelatedTransactionResponse response = new GetRelatedTransactionResponse();
            List<RemainItemsResponseData> responseTransaction = new List<RemainItemsResponseData>();
            // Starts empty so that the resource lookups in the catch block still have a language
            // key when the exception comes before the user is found.
            string language = string.Empty;
           
            ErrorLogging.LogInfo("GetRelatedTransactions Method Request:" + (new JavaScriptSerializer()).Serialize(remainItemRequest));
            try
            {
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    // Takes the first row for the logged-in name and parent id. It is used only to
                    // choose the language, so when no user matches, the transaction query still
                    // runs and the statuses use the empty language.
                    var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(remainItemRequest.LoggedInUserName, remainItemRequest.ParentUserId).FirstOrDefault();

                    if(!Equals(objUserDetails,null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }

                    // Turns each row that usp_GetMobileRelatedTransaction returns for the invoice
                    // number and tender type into one RemainItemsResponseData. The dates become
                    // strings in the current culture's short formats. IssueTime comes from the
                    // same IssueDate value as IssueDate, so one stored timestamp fills both the
                    // date field and the time field.
                    responseTransaction = MobileApp_Entities.usp_GetMobileRelatedTransaction(remainItemRequest.InvoiceNumber, remainItemRequest.TenderType)
                        .Select(x => new RemainItemsResponseData
                        {
                            InvoiceNumber = x.InvoiceNumber,
                            Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                            Id = x.Id,
                            ReceiptNumber = x.RecieptNumber,
                            IsRefundedTip = x.IsRefundedTip,
                            IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                            TotalAmount = x.TotalAmount,
                            SubTotalAmount = x.SubTotalAmount,
                            TenderType = x.TenderType,
                            AmountTender = x.AmountTender,
                            AmountChanges = x.AmountChanges,
                            MerchantId = x.MerchantId,
                            CustomerFirstName = x.CustomerFirstName,
                            CustomerLastName = x.CustomerLastName,
                            CustomerMobileNumber = x.CustomerMobileNumber,
                            CustomerEmailId = x.CustomerEmailId,
                            PaymentStatus = x.PaymentStatus,
                            DueDate = Convert.ToDateTime(x.DueDate).ToShortDateString(),
                            CompanyName = x.CompanyName,
                            CountryCode = x.CountryCode,
                            M_Language = x.M_Language,
                            TipAmount = x.TipAmount,
                            Latitude = x.Latitude,
                            Longitude = x.Longitude,
                            TaxAmount = x.TaxAmount,
                            TaxPercentage = x.TaxPercentage,
                            Reason = x.Reason,
                            RefundedItemId = x.RefundedItemId,
                            IssueTime = Convert.ToDateTime(x.IssueDate).ToShortTimeString()
                        }).ToList();

                    // An empty list is still reported as a success, so callers must tell "no
                    // related transactions" apart by the empty ResponseData and not by the status.
                    response.ResponseData = responseTransaction;
                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    response.Status = GenericHandler.GetResourceValue("Success", language);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the user lookup, the query or a date conversion, is
                // reported as DataNotFound with the failed code, and ResponseData is left unset.
                response.Message = GenericHandler.GetResourceValue("DataNotFound", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("GetRelatedTransactions Method Response:" + (new JavaScriptSerializer()).Serialize(response));
            return response;
        }

        /// <summary>
        /// This Method is used to Add or Update Tax Detail
        /// </summary>
        public TaxDetailResponse AddUpdateTaxDetail(TaxDetailRequest taxRequestDetail)
        {
            TaxDetailResponse addTaxResponse = new TaxDetailResponse();
            // The request's CountryCode is used as the language key for the failure status, and a
            // null CountryCode becomes the empty string.
            string language = (taxRequestDetail.CountryCode == null ? string.Empty : taxRequestDetail.CountryCode);
            // One entity instance is created here, and each insert branch below fills its fields
            // and adds it.
            MobileTaxDetails tax = new MobileTaxDetails();
            ErrorLogging.LogInfo("AddUpdateTaxDetail Method Request:" + (new JavaScriptSerializer()).Serialize(taxRequestDetail));
            try
            {
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    // A sub-user's request only touches that sub-user's own tax rows. A TaxId of 0
                    // means a new row, and any other TaxId means an update of an existing row.
                    if (taxRequestDetail.IsSubUser)
                    {
                        foreach (TaxDetail taxDetail in taxRequestDetail.TaxDetail)
                        {
                            if (taxDetail.TaxId == 0)
                            {
                                tax.Name = taxDetail.Name;
                                // A null rate is stored as 0.
                                tax.Rate = (taxDetail.Rate == null ? 0 : taxDetail.Rate);
                                tax.CountryCode = taxRequestDetail.CountryCode;
                                tax.UserId = (taxRequestDetail.UserId == null ? 0 : taxRequestDetail.UserId);
                                tax.Active = taxDetail.Active;
                                tax.CreatedDate = DateTime.UtcNow;
                                tax.IsSubUser = taxRequestDetail.IsSubUser;
                                MobileApp_Entities.MobileTaxDetails.Add(tax);
                                // Each insert is committed on its own, so rows saved before a
                                // later failure stay in the database.
                                MobileApp_Entities.SaveChanges();
                            }
                            else
                            {
                                // The update applies only when the row has both the requested
                                // TaxId and the requesting UserId. When nothing matches, that tax
                                // is skipped without an error.
                                var taxdetls = MobileApp_Entities.MobileTaxDetails.Where(x => x.UserId == taxRequestDetail.UserId &&
                    x.TaxId == taxDetail.TaxId).FirstOrDefault();
                                if (!Equals(taxdetls, null))
                                {
                                    taxdetls.Name = taxDetail.Name;
                                    taxdetls.Rate = (taxDetail.Rate == null ? 0 : taxDetail.Rate);
                                    taxdetls.Active = taxDetail.Active;
                                    taxdetls.IsSubUser = taxRequestDetail.IsSubUser;
                                    MobileApp_Entities.SaveChanges();
                                }
                            }
                        }

                        // After the taxes are saved, the sub-user's MobileUserDetails row takes
                        // the request's CountryCode as both its country and its language. The
                        // count is checked first, so a sub-user with no such row skips this step.
                        int userDetails = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == taxRequestDetail.UserId).Count();

                        if (userDetails > 0)
                        {
                            var mobileUserDetail = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == taxRequestDetail.UserId).FirstOrDefault();
                            mobileUserDetail.CountryCode = taxRequestDetail.CountryCode;
                            mobileUserDetail.U_Language = taxRequestDetail.CountryCode;
                            MobileApp_Entities.SaveChanges();
                        }
                    }
                    else
                    {
                        // For a parent user, each tax in the request is first applied to every
                        // active, non-deleted sub-user of the parent and then to the parent's own
                        // rows.
                        foreach (TaxDetail taxDetail in taxRequestDetail.TaxDetail)
                        {
                            // The parent's UserId is found again for each tax from the same stored
                            // procedure and is then used to select that parent's sub-users.
                            var Parent_UserId = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(taxRequestDetail.LoggedInUserName, taxRequestDetail.ParentUserId).FirstOrDefault().UserId;
                            var subUserDetails = MobileApp_Entities.MobileUserDetails.Where(x => x.Parent_UserId == Parent_UserId &&
                     x.IsActive && x.IsDeleted == false).ToList();

                            // ToList returns a list. When the parent has no active sub-users, the
                            // list is empty and the inner loop does no work.
                            if (!Equals(subUserDetails, null))
                            {
                                foreach (var item in subUserDetails)
                                {
                                    // A new tax gets one row for each sub-user, with IsSubUser and
                                    // IsAdminTax set to true, which marks the row as a tax that
                                    // comes from the parent.
                                    if (taxDetail.TaxId == 0)
                                    {
                                        tax.Name = taxDetail.Name;
                                        tax.Rate = (taxDetail.Rate == null ? 0 : taxDetail.Rate);
                                        tax.CountryCode = taxRequestDetail.CountryCode;
                                        tax.UserId = item.SubUserId;
                                        tax.Active = taxDetail.Active;
                                        tax.CreatedDate = DateTime.UtcNow;
                                        tax.IsSubUser = true;
                                        tax.IsAdminTax = true;
                                        MobileApp_Entities.MobileTaxDetails.Add(tax);
                                        MobileApp_Entities.SaveChanges();
                                    }
                                    else
                                    {
                                        // An existing tax is looked up by TaxId alone. Its current
                                        // Name, read before any change, is passed to
                                        // usp_UpdateMobileTaxForSubUser together with the new
                                        // values and the parent's id. The call is made once for
                                        // each sub-user in the list, with the same arguments each
                                        // time.
                                        var taxDetl = MobileApp_Entities.MobileTaxDetails.Where(x => x.TaxId == taxDetail.TaxId).FirstOrDefault();
                                        if (!Equals(taxDetl, null))
                                        {
                                            MobileApp_Entities.usp_UpdateMobileTaxForSubUser(taxDetail.Name, Convert.ToDouble(taxDetail.Rate),
                                                taxRequestDetail.CountryCode, Convert.ToBoolean(taxDetail.Active), true, Parent_UserId, taxDetl.Name);
                                        }
                                    }
                                }
                            }

                            // Then the parent's own row is handled. An insert takes IsSubUser from
                            // the request, which is false on this branch, and marks the row with
                            // IsAdminTax.
                            if (taxDetail.TaxId == 0)
                            {
                                tax.Name = taxDetail.Name;
                                tax.Rate = (taxDetail.Rate == null ? 0 : taxDetail.Rate);
                                tax.CountryCode = taxRequestDetail.CountryCode;
                                tax.UserId = (taxRequestDetail.UserId == null ? 0 : taxRequestDetail.UserId);
                                tax.Active = taxDetail.Active;
                                tax.CreatedDate = DateTime.UtcNow;
                                tax.IsSubUser = taxRequestDetail.IsSubUser;
                                tax.IsAdminTax = true;
                                MobileApp_Entities.MobileTaxDetails.Add(tax);
                                MobileApp_Entities.SaveChanges();
                            }
                            else
                            {
                                // Updates the parent's own row only when both the UserId and the
                                // TaxId match. Unlike the sub-user branch, this update does not
                                // change IsSubUser.
                                var taxdetls = MobileApp_Entities.MobileTaxDetails.Where(x => x.UserId == taxRequestDetail.UserId &&
                    x.TaxId == taxDetail.TaxId).FirstOrDefault();
                                if (!Equals(taxdetls, null))
                                {
                                    taxdetls.Name = taxDetail.Name;
                                    taxdetls.Rate = (taxDetail.Rate == null ? 0 : taxDetail.Rate);
                                    taxdetls.Active = taxDetail.Active;
                                    MobileApp_Entities.SaveChanges();
                                }
                            }
                        }
                    }

                    // Runs for both branches. When an active User row has the logged-in name, the
                    // caller's MobileUserVerification row takes the request's CountryCode as its
                    // UpdatedCountryCode and its U_Language.
                    int userIdByMerchentId = MobileApp_Entities.User.Where(x => x.UserName == taxRequestDetail.LoggedInUserName && x.IsActive).Count();

                    if (userIdByMerchentId > 0)
                    {
                        var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(taxRequestDetail.LoggedInUserName, taxRequestDetail.ParentUserId).FirstOrDefault();
                        var mobileUserVerification = new MobileUserVerification();

                        mobileUserVerification = MobileApp_Entities.MobileUserVerification.Where(x => x.UserId == objUserDetails.UserId).FirstOrDefault();
                        mobileUserVerification.UpdatedCountryCode = taxRequestDetail.CountryCode;
                        mobileUserVerification.U_Language = taxRequestDetail.CountryCode;
                        MobileApp_Entities.SaveChanges();
                    }
                }

                // The response is built by GetTaxDetail from the same request after the context is
                // disposed, so it reads the rows as they were committed above. The call is still
                // inside the try block, so its exceptions also lead to the failed response.
                addTaxResponse = GetTaxDetail(taxRequestDetail);
            }
            catch (Exception ex)
            {
                // A failure here does not undo the SaveChanges calls that already ran. The
                // response then carries only the failed code and status, with no tax data.
                addTaxResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                addTaxResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("AddUpdateTaxDetail Method Response:" + (new JavaScriptSerializer()).Serialize(addTaxResponse));
            return addTaxResponse;
        }

        /// <summary>
        /// Set Notification Email and IsNotification For User
        /// </summary>
        public NotificationMailResponse SetNotificationMail(NotificationMailRequest notificationMailRequest)
        {
            string language = string.Empty;
            NotificationMailResponse notificationMailResponse = new NotificationMailResponse();
            ErrorLogging.LogInfo("SetNotificationMail Method Request:" + (new JavaScriptSerializer()).Serialize(notificationMailRequest));
            try
            {
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    // Finds the caller. A missing user leads to the invalidUser branch and not to
                    // an exception.
                    var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(notificationMailRequest.LoggedInUserName, notificationMailRequest.ParentUserId).FirstOrDefault();

                    if (!Equals(objUserDetails, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                        // A sub-user's notification settings are kept on its active, non-deleted
                        // MobileUserDetails row, and a parent's settings are kept on its
                        // MobileUserVerification row. Only the parent branch stores IsSentReport.
                        if (Convert.ToBoolean(objUserDetails.IsSubUser))
                        {
                            var subUserDetail = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == objUserDetails.UserId && 
                                x.IsActive && x.IsDeleted == false).FirstOrDefault();

                            // There is no null check here. When no active row is found, the
                            // property access throws, and the catch block reports DataNotSaved.
                            subUserDetail.NotificationEmailId = notificationMailRequest.EmailId;
                            subUserDetail.IsNotification = notificationMailRequest.IsNotifcation;
                            MobileApp_Entities.SaveChanges();
                        }
                        else
                        {
                            var userNotificationDetail = MobileApp_Entities.MobileUserVerification.Where(x => x.UserId == objUserDetails.UserId).FirstOrDefault();

                            // When the parent has no verification row, nothing is written, but the
                            // success status below is still set.
                            if (!Equals(userNotificationDetail, null))
                            {
                                userNotificationDetail.NotificationEmailId = notificationMailRequest.EmailId;
                                userNotificationDetail.IsNotification = notificationMailRequest.IsNotifcation;
                                userNotificationDetail.IsSentReport = notificationMailRequest.IsSentReport;
                                MobileApp_Entities.SaveChanges();
                            }
                        }

                        notificationMailResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // The language is still empty here because no user was found, so the
                        // resource lookup gets the empty key.
                        notificationMailResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        notificationMailResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                notificationMailResponse.Message = GenericHandler.GetResourceValue("DataNotSaved", language);
                // Here the status is the name of MessageLog.Failed rather than a resource lookup,
                // so it does not change with the language.
                notificationMailResponse.Status = MessageLog.Failed.ToString();
                notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("SetNotificationMail Method Response:" + (new JavaScriptSerializer()).Serialize(notificationMailResponse));
            return notificationMailResponse;
        }

        /// <summary>
        /// This Method is used to Add User Information
        /// </summary>
        public AddUserInformationResponse AddUserInformation(UserLoginRequest userLoginRequest)
        {
            AddUserInformationResponse userInformationResponse = new AddUserInformationResponse();
            UserInformationResponseData userInformationResponseData = new UserInformationResponseData();
            string language = string.Empty;
            ErrorLogging.LogInfo("AddUserInformation Request:" + (new JavaScriptSerializer()).Serialize(userLoginRequest));
            try
            {
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(userLoginRequest.LoggedInUserName, userLoginRequest.ParentUserId).FirstOrDefault();

                    if (!Equals(objUserDetails, null))
                    {
                        // The language is found before the branch, so the success and failure
                        // strings below use the caller's language.
                        language = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                        // Only sub-users are handled. For any other user nothing is stored, and
                        // the response keeps its initial Status, StatusCode and Message.
                        if(Convert.ToBoolean(objUserDetails.IsSubUser))
                        {
                            // When no active, non-deleted row exists for the sub-user, the
                            // assignment below throws, and the catch block reports DataNotSaved.
                            var mobileUserInformation = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == objUserDetails.UserId
                                && x.IsDeleted == false && x.IsActive).FirstOrDefault();

                            // Saves the phone number and sets IsPhoneAdded on the sub-user's
                            // active, non-deleted row. The returned data reports the same flag.
                            mobileUserInformation.PhoneNumber = userLoginRequest.PhoneNumber;
                            mobileUserInformation.IsPhoneAdded = true;
                            MobileApp_Entities.SaveChanges();

                            userInformationResponseData.IsPhoneAdded = true;
                            userInformationResponse.ResponseData = userInformationResponseData;
                            userInformationResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            userInformationResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        // Reached only when the caller cannot be resolved, so the resource key is
                        // looked up with the empty language.
                        userInformationResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        userInformationResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        userInformationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch block sets the failed code and the DataNotSaved message, with Status
                // taken from the resource lookup rather than the enum name.
                userInformationResponseData.IsPhoneAdded = false;
                userInformationResponse.Message = GenericHandler.GetResourceValue("DataNotSaved", language);
                userInformationResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                userInformationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("AddUserInformation Response:" + (new JavaScriptSerializer()).Serialize(userInformationResponse));
            return userInformationResponse;
        }

        /// <summary>
        /// This Method used to get Notification Mail
        /// </summary>
        public NotificationMailResponse GetNotificationMail(NotificationMailRequest notificationMailRequest)
        {
            string language = string.Empty;
            NotificationMailResponse notificationMailResponse = new NotificationMailResponse();
            ErrorLogging.LogInfo("GetNotificationMail Request:" + (new JavaScriptSerializer()).Serialize(notificationMailRequest));
            try
            {
                using (MobileApp_Entities MobileApp_Entities = new MobileApp_Entities())
                {
                    var objUserDetails = MobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(notificationMailRequest.LoggedInUserName, notificationMailRequest.ParentUserId).FirstOrDefault();

                    if (!Equals(objUserDetails, null))
                    {
                        // The first language comes from GetUserLanguage. Each branch below then
                        // replaces it with the U_Language stored on the row it reads, so the
                        // success status uses the stored language.
                        language = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                        if (Convert.ToBoolean(objUserDetails.IsSubUser))
                        {
                            // Reads the sub-user's settings into a NotificationMailRequest that
                            // serves as the response data. IsSentReport is not filled on this
                            // branch, so it keeps its default value.
                            var notiFicationDetail = MobileApp_Entities.MobileUserDetails.Where(x => x.SubUserId == objUserDetails.UserId &&
                           x.IsActive && x.IsDeleted == false).Select(x => new NotificationMailRequest
                           {
                               EmailId = x.NotificationEmailId,
                               IsNotifcation = x.IsNotification,
                               IsSubuser = true,
                               Language = x.U_Language
                           }).FirstOrDefault();

                            // When no active row is found, the projection returns null and this
                            // access throws. The catch block then reports DataNotSaved in the
                            // language that GetUserLanguage gave.
                            language = notiFicationDetail.Language;
                            notificationMailResponse.ResponseData = notiFicationDetail;
                        }
                        else
                        {
                            // Reads the parent's settings from MobileUserVerification, including
                            // IsSentReport. IsSubuser is set to false so that the client can tell
                            // which kind of record it got.
                            var notiFicationDetail = MobileApp_Entities.MobileUserVerification.Where(x => x.UserId == objUserDetails.UserId).Select(x => new NotificationMailRequest
                            {
                                EmailId = x.NotificationEmailId,
                                IsNotifcation = x.IsNotification,
                                IsSentReport = x.IsSentReport,
                                IsSubuser = false,
                                Language = x.U_Language
                            }).FirstOrDefault();

                            // A missing verification row also throws here, and the same catch path
                            // handles it.
                            language = notiFicationDetail.Language;
                            notificationMailResponse.ResponseData = notiFicationDetail;
                        }

                        // The success status uses the language read from the stored settings row,
                        // not the language from GetUserLanguage.
                        notificationMailResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // An unknown user gets the failed code and the invalidUser message, with
                        // no ResponseData.
                        notificationMailResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        notificationMailResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // The DataNotSaved message is also used for this read-only method's failures. The
                // status is the enum name, as in SetNotificationMail.
                notificationMailResponse.Message = GenericHandler.GetResourceValue("DataNotSaved", language);
                notificationMailResponse.Status = MessageLog.Failed.ToString();
                notificationMailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Logs the serialized response, including the stored notification email when the
            // lookup succeeded.
            ErrorLogging.LogInfo("GetNotificationMail Response:" + (new JavaScriptSerializer()).Serialize(notificationMailResponse));
            return notificationMailResponse;
        }
    }
}

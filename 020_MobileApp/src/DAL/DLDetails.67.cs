/*
 * Four data-access operations read and write merchant data through the Entity Framework context
 * MobileApp_Entities: an employee list with per-employee table data, the details of a debit
 * transaction group, and reading and saving a receipt configuration. Three of them first resolve
 * the caller through usp_MultipleMobileMerchantIdByEmailId using the login name and parent id.
 * They then pass that row to GetUserLanguage to get resourceType, which selects the language of
 * the status and message strings taken from GenericHandler.GetResourceValue. Each method opens and
 * disposes its own context, so no state is shared between calls except the database. Exceptions
 * inside each try block are logged through ErrorLogging.LogError and turned into a failed response
 * rather than rethrown.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using Tanneryd.BulkOperations.EF6;
using log4net;
using System.Web.Configuration;
using System.Xml.Serialization;
using ACHProfitStar;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Method to get Claim Uncalim Table List
        /// </summary>
        public GetClaimUnclameTableListResponse GetClaimUnclameTableEmployeeList(string LoggedInUserName,int ParentUserId)
        {
            // Created before the try block so that the catch block can still fill in and return a
            // failure response.
            GetClaimUnclameTableListResponse objclaimUnclaimTable = new GetClaimUnclameTableListResponse();
            // Stays empty until a user row is found, so the invalid-user message and any failure
            // before that point are looked up with an empty resource type.
            string resourceType = String.Empty;

            // Nullable so it can take Parent_UserId directly without conversion; it becomes the
            // first argument of usp_GetMobileUserDetails.
            int? userId = 0;
            // Second argument of usp_GetMobileUserDetails; it is true only for a sub-user whose
            // RoleId is not 1.
            bool isMerchantLogged = false;
            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    // FirstOrDefault keeps only the first matching row and yields null when the
                    // login name and parent id match nothing, which sends control to the
                    // invalidUser branch.
                    var CheckUsers = dbContext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName,ParentUserId).FirstOrDefault();
                    if (!object.Equals(CheckUsers, null))
                    {
                        // The language comes from the caller's own user id and sub-user flag, not
                        // from the owner id chosen below.
                        resourceType = GetUserLanguage(Convert.ToInt32(CheckUsers.UserId), Convert.ToBoolean(CheckUsers.IsSubUser));

                        //To Check Sub User Via Merchant
                        if (CheckUsers.IsSubUser == true)
                        {
                            //Sub-User and New ROle Added then fetch merchantList.
                            if (CheckUsers.RoleId == 1)
                            {
                                // A sub-user with RoleId 1 is treated like the owner: for example,
                                // sub-user 57 with parent 12 queries with (12, false), the same
                                // call an owner with id 12 makes.
                                userId = CheckUsers.Parent_UserId;
                                isMerchantLogged = false;
                            }
                            else
                            {
                                // A sub-user with any other role queries with its own id and the
                                // flag set, for example (57, true).
                                userId = CheckUsers.UserId;
                                isMerchantLogged = true;
                            }
                        }
                        else
                        {
                            // Reached when IsSubUser is false or null, because the check above
                            // compares against true.
                            userId = CheckUsers.UserId;
                            isMerchantLogged = false;
                        }

                        // Each returned row is mapped to a response item, with null strings
                        // replaced by empty strings (UserName is copied as is). Convert.ToString
                        // turns a null date into an empty string and formats other dates with the
                        // current culture. Every employee also triggers its own
                        // GetTableDetailsByUserId call with its id and owner flag, so the work
                        // grows with the number of rows.
                        objclaimUnclaimTable.ResponseData = dbContext.usp_GetMobileUserDetails(userId, isMerchantLogged)
                        .Select(data => new GetClaimUnclameTableListResponseData
                        {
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
                            UserName = data.UserName,
                            IsAdmin = Convert.ToBoolean(data.IsAdmin),
                            IsOwner = Convert.ToBoolean(data.IsOwner),
                            TableData = GetTableDetailsByUserId(data.UserId, Convert.ToBoolean(data.IsOwner))
                        }).ToList();

                        // ToList does not return null, so in practice the count decides: an empty
                        // result is reported as a failure, not as an empty success.
                        if (!object.Equals(objclaimUnclaimTable.ResponseData, null) && objclaimUnclaimTable.ResponseData.Count > 0)
                        {
                            // The success path sets Status and StatusCode but leaves Message
                            // unset.
                            objclaimUnclaimTable.Status = GenericHandler.GetResourceValue("Success", resourceType);
                            objclaimUnclaimTable.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return objclaimUnclaimTable;

                        }
                        else
                        {
                            // No employees came back for the resolved id and flag, and this is
                            // reported with the InvalidUserLoginName message.
                            objclaimUnclaimTable.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", resourceType);
                            objclaimUnclaimTable.Status = GenericHandler.GetResourceValue("Failed", resourceType);
                            objclaimUnclaimTable.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objclaimUnclaimTable;
                        }
                    }
                    else
                    {
                        // The login name and parent id matched no user; resourceType is still
                        // empty at this point.
                        objclaimUnclaimTable.Message = GenericHandler.GetResourceValue("invalidUser", resourceType);
                        objclaimUnclaimTable.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objclaimUnclaimTable.Status = GenericHandler.GetResourceValue("Failed", resourceType);
                        return objclaimUnclaimTable;
                    }

                }
            }
            catch (Exception exc)
            {
                // Any exception inside the try block ends here, for example from a stored
                // procedure call or from GetTableDetailsByUserId. Partly built ResponseData may
                // remain on the response.
                objclaimUnclaimTable.Message = GenericHandler.GetResourceValue("TableAssignDetailsNotFound", resourceType);
                // Status here is the enum name of MessageLog.Failed, not a localized resource
                // string as on the other failure paths.
                objclaimUnclaimTable.Status = MessageLog.Failed.ToString();
                objclaimUnclaimTable.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(exc);
            }
            // Reached only through the catch block, because every branch inside the try returns
            // directly.
            return objclaimUnclaimTable;
        }

        #region Debit transaction Details

        /// <summary>
        /// Finds the transaction with the given trace number and terminal, then returns every
        /// transaction of the terminal's user that shares its authorization code, each marked with
        /// flags for its kind of sale, refund or reversal.
        /// </summary>
        public TransactionDetailsDebitResponse GetDebitTransactionDetails(int SystemTrace, string TerminalId, int UserId)
        {
            TransactionDetailsDebitResponse objTransactionDebitDetailsResponse = new TransactionDetailsDebitResponse();
            List<TransactionDetailsDebitResponseData> objList = new List<TransactionDetailsDebitResponseData>();

            TransactionInfo transctionInfo = new TransactionInfo();
            User objUser = new User();
            // Never assigned in this method, so every resource lookup below uses an empty resource
            // type.
            string resourceType = string.Empty;

            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    // The owning user is found by matching the terminal id against the user's
                    // CreditTerminalID; if no user matches, objUser is null.
                    objUser = dbContext.User.Where(x => x.CreditTerminalID == TerminalId).FirstOrDefault();

                    // Only rows with a non-null AuthCode qualify, because that code links the
                    // related transactions in the next query.
                    var objData = dbContext.TransactionInfo.Where(x => x.SystemTrace == SystemTrace && x.TerminalID == TerminalId && x.AuthCode != null).FirstOrDefault();
                    // Collects every row of that user carrying the same auth code, so a sale and
                    // any refund or reversal recorded under its code are returned together. When
                    // no row matched the trace or no user matched the terminal, reading AuthCode
                    // or UserId from null throws, and the result is the InvalidUser failure from
                    // the catch block.
                    var objTransactionDetails = dbContext.TransactionInfo.Where(x => x.AuthCode == objData.AuthCode && x.UserId == objUser.UserId).ToList();
                    // ToList does not return null, so an empty list is what leads to the
                    // InvalidDetails failure.
                    if (objTransactionDetails != null && objTransactionDetails.Count > 0)
                    {
                        foreach (var item in objTransactionDetails)
                        {
                            TransactionDetailsDebitResponseData objdata = new TransactionDetailsDebitResponseData();
                            objdata.PaymentMode = item.PaymentMode;
                            objdata.TransactionType = item.TransactionType;
                            #region transaction Type
                            // Each flag is an ordinal, case-sensitive substring test on
                            // TransactionType. The tests are independent, so one type string can
                            // set more than one flag. For example, "DebitSale" sets only
                            // IsDebitSale, because it does not contain "CreditSale". A null
                            // TransactionType makes Contains throw, which lands in the catch
                            // block.
                            if (item.TransactionType.Contains("DebitSale"))
                            {
                                objdata.IsDebitSale = true;
                            }
                            else
                            {
                                objdata.IsDebitSale = false;
                            }

                            // The token is matched with a lowercase "refund", so only types
                            // spelled exactly that way set IsRefundDebitSale.
                            if (item.TransactionType.Contains("DebitrefundRequest"))
                            {
                                objdata.IsRefundDebitSale = true;
                            }
                            else
                            {
                                objdata.IsRefundDebitSale = false;
                            }


                            // The reversal flag is taken as a void of the debit sale in the
                            // response.
                            if (item.TransactionType.Contains("DebitReversalRequest"))
                            {
                                objdata.IsDebitVoidSale = true;
                            }
                            else
                            {
                                objdata.IsDebitVoidSale = false;
                            }


                            // Credit flags are tested the same way, so one response can mix debit
                            // and credit rows that share an auth code.
                            if (item.TransactionType.Contains("CreditSale"))
                            {
                                objdata.IsCreditSale = true;
                            }
                            else
                            {
                                objdata.IsCreditSale = false;
                            }

                            if (item.TransactionType.Contains("CreditRefundRequest"))
                            {
                                objdata.IsRefundCreditSale = true;
                            }
                            else
                            {
                                objdata.IsRefundCreditSale = false;
                            }


                            // The credit reversal is reported as a credit void, mirroring the
                            // debit case.
                            if (item.TransactionType.Contains("CreditReversalRequest"))
                            {
                                objdata.IsCreditVoidSale = true;
                            }
                            else
                            {
                                objdata.IsCreditVoidSale = false;
                            }
                            #endregion

                            objdata.TipAmount = item.TipAmount;
                            // Convert.ToBoolean turns a null PinFlag into false.
                            objdata.Pinfalg = Convert.ToBoolean(item.PinFlag);
                            objdata.UserId = item.UserId;
                            // SystemTrace is sent back as text, although the method receives it as
                            // an int.
                            objdata.SystemTrace = Convert.ToString(item.SystemTrace);
                            objdata.TerminalId = item.TerminalID;
                            objList.Add(objdata);
                        }
                        objTransactionDebitDetailsResponse.ResponseData = objList;
                        // Message and Status both carry the localized Success string.
                        objTransactionDebitDetailsResponse.Message = GenericHandler.GetResourceValue("Success", resourceType);
                        objTransactionDebitDetailsResponse.Status = GenericHandler.GetResourceValue("Success", resourceType);
                        objTransactionDebitDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        return objTransactionDebitDetailsResponse;
                    }
                    else
                    {
                        // Status here is the enum name of MessageLog.Failed, while Message is
                        // localized.
                        objTransactionDebitDetailsResponse.Message = GenericHandler.GetResourceValue("InvalidDetails", resourceType);
                        objTransactionDebitDetailsResponse.Status = MessageLog.Failed.ToString();
                        objTransactionDebitDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objTransactionDebitDetailsResponse;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure inside the try block, including a missing user or transaction, is
                // reported with the InvalidUser message.
                objTransactionDebitDetailsResponse.Message = GenericHandler.GetResourceValue("InvalidUser", resourceType);
                objTransactionDebitDetailsResponse.Status = MessageLog.Failed.ToString();
                objTransactionDebitDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(exc);
            }
            // Reached only after the catch block, since both branches inside the try return
            // directly.
            return objTransactionDebitDetailsResponse;
        }
        #endregion

        /// <summary>
        /// To Get Receipt Configuration Details
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ParentUserId"></param>
        /// <returns></returns>
        public ReceiptConfigurationResponse GetReceiptConfigurationDetails(string LoggedInUserName, int ParentUserId)
        {
            // Filled only when a configuration row exists; otherwise ResponseData stays unset on
            // the response.
            ReceiptConfigurationResponse receiptConfigurationResponse = new ReceiptConfigurationResponse();
            ReceiptConfigurationResponseData receiptConfigurationResponseData = new ReceiptConfigurationResponseData();
            ReceiptConfiguration objReceiptConfiguration = new ReceiptConfiguration();
            User objUser = new User();
            string resourceType = String.Empty;
            int userId = 0;
            // Base of the logo URL, read from the BucketPath app setting. If the setting is
            // missing this is null, and string concatenation then treats it as empty.
            string bucketName = ConfigurationManager.AppSettings["BucketPath"];
            // Folder segment placed between the owner id and the file name in the composed logo
            // URL.
            string logoPathName = "/Logo";

            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {

                    var CheckUsers = dbContext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(CheckUsers, null))
                    {
                        resourceType = GetUserLanguage(Convert.ToInt32(CheckUsers.UserId), Convert.ToBoolean(CheckUsers.IsSubUser));
                        // A sub-user reads its parent's configuration, so owner and sub-users
                        // share one receipt configuration row.
                        if (CheckUsers.IsSubUser == true)
                        {
                            // Convert.ToInt32 turns a null Parent_UserId into 0, so such a
                            // sub-user looks up user 0.
                            userId = Convert.ToInt32(CheckUsers.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(CheckUsers.UserId);
                        }

                        // The owner's user row supplies LogoImagePath when the configuration has
                        // no stored logo path. It is only dereferenced in that case, where a null
                        // row would throw into the catch block.
                        objUser = dbContext.User.Where(x => x.UserId == userId).FirstOrDefault();
                        // Only the first configuration row for the owner is used.
                        objReceiptConfiguration = dbContext.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                        if (objReceiptConfiguration != null)
                        {
                            receiptConfigurationResponseData.UserID = objReceiptConfiguration.UserID;
                            receiptConfigurationResponseData.LoggedInUserName = LoggedInUserName;
                            receiptConfigurationResponseData.RecConfigId = objReceiptConfiguration.RecConfigId;
                            receiptConfigurationResponseData.MerchantID = objReceiptConfiguration.MerchantID;
                            receiptConfigurationResponseData.PhoneNumber = objReceiptConfiguration.PhoneNumber;
                            // Response and entity names differ in places: IsReviewGenerationEnable
                            // comes from IsReveiwGenerationEnable, and IsBarcodeEnable comes from
                            // IsQRCodeEnable.
                            receiptConfigurationResponseData.IsReviewGenerationEnable = objReceiptConfiguration.IsReveiwGenerationEnable;
                            receiptConfigurationResponseData.PostalCode = objReceiptConfiguration.PostalCode;
                            receiptConfigurationResponseData.BusinessName = objReceiptConfiguration.BusinessName;
                            receiptConfigurationResponseData.Country = objReceiptConfiguration.Country;
                            receiptConfigurationResponseData.City = objReceiptConfiguration.City;
                            receiptConfigurationResponseData.Address = objReceiptConfiguration.Address;
                            receiptConfigurationResponseData.State = objReceiptConfiguration.State;
                            receiptConfigurationResponseData.CustomFooterText = objReceiptConfiguration.CustomFooterText;
                            receiptConfigurationResponseData.CustomHeaderText = objReceiptConfiguration.CustomHeaderText;
                            receiptConfigurationResponseData.CreateDate = objReceiptConfiguration.CreateDate;
                            receiptConfigurationResponseData.IsAddSpaceReceiptsEnable = objReceiptConfiguration.IsAddSpaceReceiptsEnable;
                            receiptConfigurationResponseData.IsBarcodeEnable = objReceiptConfiguration.IsQRCodeEnable;
                            receiptConfigurationResponseData.IsCashierNameEnable = objReceiptConfiguration.IsCashierNameEnable;
                            receiptConfigurationResponseData.IsCustomerInformationEnable = objReceiptConfiguration.IsCustomerInformationEnable;
                            receiptConfigurationResponseData.IsPrintReceipt = objReceiptConfiguration.IsPrintReceipt;
                            receiptConfigurationResponseData.IsLineItemsEnable = objReceiptConfiguration.IsLineItemsEnable;
                            receiptConfigurationResponseData.IsModifierGroupNamesEnable = objReceiptConfiguration.IsModifierGroupNamesEnable;
                            receiptConfigurationResponseData.Modifiers = objReceiptConfiguration.Modifiers;
                            receiptConfigurationResponseData.IsOnlineReceiptURLEnable = objReceiptConfiguration.IsOnlineReceiptURLEnable;
                            receiptConfigurationResponseData.IsOrderNoteEnable = objReceiptConfiguration.IsOrderNoteEnable;
                            receiptConfigurationResponseData.IsReceiptLogoFlagEnable = objReceiptConfiguration.IsReceiptLogoFlagEnable;
                            receiptConfigurationResponseData.Modifydate = objReceiptConfiguration.Modifydate;
                            receiptConfigurationResponseData.RecConfigId = objReceiptConfiguration.RecConfigId;
                            // A logo path stored in the configuration is returned as it is, and
                            // the user's logo is used only when the stored path is null or empty.
                            if(!string.IsNullOrEmpty(objReceiptConfiguration.ReceiptLogoPath))
                            {
                                receiptConfigurationResponseData.ReceiptLogoPath = objReceiptConfiguration.ReceiptLogoPath;
                            }
                            else
                            {
                                // The URL is bucket plus owner id plus "/Logo/" plus file name.
                                // For example, bucket "B/", owner 42 and file "a.png" give
                                // "B/42/Logo/a.png", and an empty LogoImagePath gives an empty
                                // string. A null IsSubUser takes the second branch, which uses
                                // Parent_UserId.ToString(). That is an empty string when the
                                // parent is null.
                                receiptConfigurationResponseData.ReceiptLogoPath = (CheckUsers.IsSubUser == false) ? (!string.IsNullOrEmpty(objUser.LogoImagePath)) ? bucketName + userId.ToString() + logoPathName + "/" + objUser.LogoImagePath : string.Empty :
                                                                                                                    (!string.IsNullOrEmpty(objUser.LogoImagePath)) ? bucketName + CheckUsers.Parent_UserId.ToString() + logoPathName + "/" + objUser.LogoImagePath : string.Empty;
                            }
                            
                            receiptConfigurationResponseData.PostalCode = objReceiptConfiguration.PostalCode;
                            // Copied after the logo choice so that the response carries the
                            // manual-report flag as well.
                            receiptConfigurationResponseData.IsManualReportTransaction = objReceiptConfiguration.IsManualReportTransaction;
                            receiptConfigurationResponse.ResponseData = receiptConfigurationResponseData;
                            receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("Success", resourceType);
                            receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Success", resourceType);
                            receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // A known user without a configuration row is reported as a failure,
                            // not as an empty default configuration.
                            receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("ReceiptConfiguationNotFound", resourceType);
                            receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Failed", resourceType);
                        }


                    }
                    else
                    {
                        // No user matched the login name and parent id, so resourceType is still
                        // empty here.
                        receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceType);
                        receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Failed", resourceType);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, for example from a null owner user row, is logged and reported
                // with the InvalidDetails message.
                receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("InvalidDetails", resourceType);
                receiptConfigurationResponse.Status = MessageLog.Failed.ToString();
                receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(exc);
            }
            // Single exit for every path in this method; unlike the other methods, its branches do
            // not return early.
            return receiptConfigurationResponse;
        }

        /// <summary>
        /// To Add/update  Receipt Configuration Details
        /// </summary>
        /// <param name="receiptConfigurationRequest"></param>
        /// <returns></returns>
        public ReceiptConfigurationResponse AddUpdateReceiptConfigurationDetails(ReceiptConfigurationRequest receiptConfigurationRequest)
        {
            // Created outside the try block so that every failure path can still return it.
            ReceiptConfigurationResponse receiptConfigurationResponse = new ReceiptConfigurationResponse();
            ReceiptConfigurationResponseData receiptConfigurationResponseData = new ReceiptConfigurationResponseData();
            // Holds the existing configuration row for the owner, or null when none exists yet.
            ReceiptConfiguration _receiptConfiguration = new ReceiptConfiguration();
            // New entity that is used only when the owner has no configuration row and one must be
            // inserted.
            ReceiptConfiguration saveObject = new ReceiptConfiguration();
            string resourceType = string.Empty;
            // Same bucket setting and URL layout as in GetReceiptConfigurationDetails.
            string bucketName = ConfigurationManager.AppSettings["BucketPath"];
            string logoPathName = "/Logo";
            int userId = 0;

            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    // The request supplies the login name and parent id, resolved in the same way
                    // as in the read method. A null request throws into the catch block.
                    var CheckUsers = dbContext.usp_MultipleMobileMerchantIdByEmailId(receiptConfigurationRequest.LoggedInUserName, receiptConfigurationRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(CheckUsers, null))
                    {
                        // Language, like in the other methods, comes from the caller's own id and
                        // sub-user flag.
                        resourceType = GetUserLanguage(Convert.ToInt32(CheckUsers.UserId), Convert.ToBoolean(CheckUsers.IsSubUser));
                        if (CheckUsers.IsSubUser == true)
                        {
                            // Sub-users save into the parent's row, matching the key that
                            // GetReceiptConfigurationDetails reads from.
                            userId = Convert.ToInt32(CheckUsers.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(CheckUsers.UserId);
                        }
                        //URl to upload the Receipt logo
                        receiptConfigurationRequest.ReceiptLogoPath = dbContext.User.Where(x => x.UserId == userId).Select(x => x.LogoImagePath).FirstOrDefault();
                        //To Get Old savelog Details
                        _receiptConfiguration = dbContext.ReceiptConfiguration.Where(x =>x.UserID == userId).FirstOrDefault();
                        #region add
                        // Before this point the request's ReceiptLogoPath has been replaced with
                        // the owner's LogoImagePath, so the logo file name comes from the user row
                        // and not from the client. A null existing row selects the insert path.
                        if (_receiptConfiguration == null)
                        {
                            // The new row is keyed by the resolved owner id, not by the caller's
                            // own id.
                            saveObject.UserID = userId;
                            saveObject.MerchantID = receiptConfigurationRequest.MerchantID;
                            saveObject.PhoneNumber = receiptConfigurationRequest.PhoneNumber;
                            // The insert path reads the request property
                            // IsReveiwGenerationEnamble, while the update path reads
                            // IsReveiwGenerationEnable.
                            saveObject.IsReveiwGenerationEnable = receiptConfigurationRequest.IsReveiwGenerationEnamble;
                            if (receiptConfigurationRequest.IsReceiptLogoFlagEnable == true && !string.IsNullOrEmpty(receiptConfigurationRequest.ReceiptLogoPath))
                            {
                                receiptConfigurationResponseData.ReceiptLogoPath = bucketName + userId.ToString() + logoPathName + "/" + receiptConfigurationRequest.ReceiptLogoPath;
                            }
                            saveObject.PostalCode = receiptConfigurationRequest.PostalCode;
                            saveObject.BusinessName = receiptConfigurationRequest.BusinessName;
                            saveObject.City = receiptConfigurationRequest.City;
                            saveObject.Country = receiptConfigurationRequest.Country;
                            saveObject.Address = receiptConfigurationRequest.Address;
                            saveObject.State = receiptConfigurationRequest.State;
                            saveObject.CustomFooterText = receiptConfigurationRequest.CustomFooterText;
                            saveObject.CustomHeaderText = receiptConfigurationRequest.CustomHeaderText;
                            saveObject.BusinessName = receiptConfigurationRequest.City;
                            // Both CreateDate and Modifydate are set to the same local server time
                            // on insert.
                            saveObject.CreateDate = DateTime.Now;
                            saveObject.IsAddSpaceReceiptsEnable = receiptConfigurationRequest.IsAddSpaceReceiptsEnable;
                            saveObject.IsQRCodeEnable = receiptConfigurationRequest.IsBarcodeEnable;
                            saveObject.IsCashierNameEnable = receiptConfigurationRequest.IsCashierNameEnable;
                            saveObject.IsCustomerInformationEnable = receiptConfigurationRequest.IsCustomerInformationEnable;
                            saveObject.IsPrintReceipt = receiptConfigurationRequest.IsPrintReceipt;
                            saveObject.IsLineItemsEnable = receiptConfigurationRequest.IsLineItemsEnable;
                            saveObject.IsModifierGroupNamesEnable = receiptConfigurationRequest.IsModifierGroupNamesEnable;
                            // The label is matched exactly and case-sensitively to store
                            // ModifierId 0, 1 or 2. Any other label, including null, leaves both
                            // Modifiers and ModifierId at the new object's defaults.
                            if (receiptConfigurationRequest.Modifiers == "All modifiers")
                            {
                                saveObject.Modifiers = receiptConfigurationRequest.Modifiers;
                                saveObject.ModifierId = 0;
                            }
                            else if (receiptConfigurationRequest.Modifiers == "Only price modifiers")
                            {
                                saveObject.Modifiers = receiptConfigurationRequest.Modifiers;
                                saveObject.ModifierId = 1;
                            }
                            else if (receiptConfigurationRequest.Modifiers == "Don't include modifiers")
                            {
                                saveObject.Modifiers = receiptConfigurationRequest.Modifiers;
                                saveObject.ModifierId = 2;
                            }
                            saveObject.IsOnlineReceiptURLEnable = receiptConfigurationRequest.IsOnlineReceiptURLEnable;
                            saveObject.IsOrderNoteEnable = receiptConfigurationRequest.IsOrderNoteEnable;
                            saveObject.IsReceiptLogoFlagEnable = receiptConfigurationRequest.IsReceiptLogoFlagEnable;
                            saveObject.Modifydate = DateTime.Now;
                            saveObject.PostalCode = receiptConfigurationRequest.PostalCode;
                            saveObject.IsManualReportTransaction = receiptConfigurationRequest.IsManualReportTransaction;
                            // Add followed by SaveChanges inserts the row in one save.
                            dbContext.ReceiptConfiguration.Add(saveObject);
                            dbContext.SaveChanges();

                            // Read after SaveChanges so that any store-generated key value is
                            // already on the entity.
                            receiptConfigurationResponseData.RecConfigId = saveObject.RecConfigId;
                            receiptConfigurationResponseData.MerchantID = saveObject.MerchantID;
                            receiptConfigurationResponseData.PhoneNumber = saveObject.PhoneNumber;
                            receiptConfigurationResponseData.IsReviewGenerationEnable = saveObject.IsReveiwGenerationEnable;
                            receiptConfigurationResponseData.UserID = saveObject.UserID;
                            receiptConfigurationResponseData.PostalCode = saveObject.PostalCode;
                            receiptConfigurationResponseData.BusinessName = saveObject.BusinessName;
                            receiptConfigurationResponseData.Country = saveObject.Country;
                            receiptConfigurationResponseData.City = saveObject.City;
                            receiptConfigurationResponseData.Address = saveObject.Address;
                            receiptConfigurationResponseData.State = saveObject.State;
                            receiptConfigurationResponseData.CustomFooterText = saveObject.CustomFooterText;
                            receiptConfigurationResponseData.CustomHeaderText = saveObject.CustomHeaderText;
                            receiptConfigurationResponseData.BusinessName = saveObject.City;
                            receiptConfigurationResponseData.CreateDate = saveObject.CreateDate;
                            receiptConfigurationResponseData.IsAddSpaceReceiptsEnable = saveObject.IsAddSpaceReceiptsEnable;
                            receiptConfigurationResponseData.IsBarcodeEnable = saveObject.IsQRCodeEnable;
                            receiptConfigurationResponseData.IsCashierNameEnable = saveObject.IsCashierNameEnable;
                            receiptConfigurationResponseData.IsCustomerInformationEnable = saveObject.IsCustomerInformationEnable;
                            receiptConfigurationResponseData.IsLineItemsEnable = saveObject.IsLineItemsEnable;
                            receiptConfigurationResponseData.IsModifierGroupNamesEnable = saveObject.IsModifierGroupNamesEnable;
                            receiptConfigurationResponseData.Modifiers = saveObject.Modifiers;
                            receiptConfigurationResponseData.IsOnlineReceiptURLEnable = saveObject.IsOnlineReceiptURLEnable;
                            receiptConfigurationResponseData.IsOrderNoteEnable = saveObject.IsOrderNoteEnable;
                            receiptConfigurationResponseData.IsReceiptLogoFlagEnable = saveObject.IsReceiptLogoFlagEnable;
                            receiptConfigurationResponseData.Modifydate = saveObject.Modifydate;
                            receiptConfigurationResponseData.RecConfigId = saveObject.RecConfigId;
                            receiptConfigurationResponseData.ReceiptLogoPath = saveObject.ReceiptLogoPath;
                            receiptConfigurationResponseData.IsManualReportTransaction = saveObject.IsManualReportTransaction;
                            receiptConfigurationResponse.ResponseData = receiptConfigurationResponseData;
                            // The message key tells the client that a new configuration was added,
                            // as opposed to ReceiptDetailsUpdated on the update path.
                            receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("ReceiptDetailsadded", resourceType);
                            receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Success", resourceType);
                            receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                            // The early return keeps the update section below from running after
                            // an insert.
                            return receiptConfigurationResponse;

                        }
                        #endregion
                        #region Update
                        // Reaching this query means the earlier lookup found a row, so it normally
                        // returns that same row again.
                        _receiptConfiguration = dbContext.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();
                        // The else branch below runs only if the row disappears between the two
                        // queries.
                        if (_receiptConfiguration != null)
                        {
                            _receiptConfiguration.UserID = userId;
                            _receiptConfiguration.MerchantID = receiptConfigurationRequest.MerchantID;
                            _receiptConfiguration.PhoneNumber = receiptConfigurationRequest.PhoneNumber;
                            _receiptConfiguration.IsReveiwGenerationEnable = receiptConfigurationRequest.IsReveiwGenerationEnable;
                            _receiptConfiguration.ReceiptLogoPath = _receiptConfiguration.ReceiptLogoPath;
                            // The logo URL is composed only when the stored row has no logo path
                            // and the request enables the logo flag.
                            if (string.IsNullOrEmpty(_receiptConfiguration.ReceiptLogoPath) && receiptConfigurationRequest.IsReceiptLogoFlagEnable==true)
                            {
                                if (!string.IsNullOrEmpty(receiptConfigurationRequest.ReceiptLogoPath))
                                {
                                    receiptConfigurationResponseData.ReceiptLogoPath = bucketName + userId.ToString() + logoPathName + "/" + receiptConfigurationRequest.ReceiptLogoPath;
                                }
                            }
                            _receiptConfiguration.PostalCode = receiptConfigurationRequest.PostalCode;
                            _receiptConfiguration.BusinessName = receiptConfigurationRequest.BusinessName;
                            _receiptConfiguration.Country = receiptConfigurationRequest.Country;
                            _receiptConfiguration.City = receiptConfigurationRequest.City;
                            _receiptConfiguration.Address = receiptConfigurationRequest.Address;
                            _receiptConfiguration.State = receiptConfigurationRequest.State;
                            _receiptConfiguration.CustomFooterText = receiptConfigurationRequest.CustomFooterText;
                            _receiptConfiguration.CustomHeaderText = receiptConfigurationRequest.CustomHeaderText;
                            _receiptConfiguration.CreateDate = DateTime.Now;
                            _receiptConfiguration.IsAddSpaceReceiptsEnable = receiptConfigurationRequest.IsAddSpaceReceiptsEnable;
                            _receiptConfiguration.IsQRCodeEnable = receiptConfigurationRequest.IsBarcodeEnable;
                            _receiptConfiguration.IsCashierNameEnable = receiptConfigurationRequest.IsCashierNameEnable;
                            _receiptConfiguration.IsCustomerInformationEnable = receiptConfigurationRequest.IsCustomerInformationEnable;
                            _receiptConfiguration.IsPrintReceipt = receiptConfigurationRequest.IsPrintReceipt;
                            _receiptConfiguration.IsLineItemsEnable = receiptConfigurationRequest.IsLineItemsEnable;
                            _receiptConfiguration.IsModifierGroupNamesEnable = receiptConfigurationRequest.IsModifierGroupNamesEnable;
                            // Same label-to-id mapping as on insert; an unmatched label keeps the
                            // row's current Modifiers and ModifierId.
                            if (receiptConfigurationRequest.Modifiers == "All modifiers")
                            {
                                _receiptConfiguration.Modifiers = receiptConfigurationRequest.Modifiers;
                                _receiptConfiguration.ModifierId = 0;
                            }
                            else if (receiptConfigurationRequest.Modifiers == "Only price modifiers")
                            {
                                _receiptConfiguration.Modifiers = receiptConfigurationRequest.Modifiers;
                                _receiptConfiguration.ModifierId = 1;
                            }
                            else if (receiptConfigurationRequest.Modifiers == "Don't include modifiers")
                            {
                                _receiptConfiguration.Modifiers = receiptConfigurationRequest.Modifiers;
                                _receiptConfiguration.ModifierId = 2;
                            }
                            _receiptConfiguration.IsOnlineReceiptURLEnable = receiptConfigurationRequest.IsOnlineReceiptURLEnable;
                            _receiptConfiguration.IsOrderNoteEnable = receiptConfigurationRequest.IsOrderNoteEnable;
                            _receiptConfiguration.IsReceiptLogoFlagEnable = receiptConfigurationRequest.IsReceiptLogoFlagEnable;
                            _receiptConfiguration.Modifydate = DateTime.Now;
                            _receiptConfiguration.PostalCode = receiptConfigurationRequest.PostalCode;
                            _receiptConfiguration.IsManualReportTransaction = receiptConfigurationRequest.IsManualReportTransaction;
                            // The entity is tracked by this context, so SaveChanges writes the
                            // changed fields without another Add.
                            dbContext.SaveChanges();
                            // The response is built from the saved entity, so it reflects stored
                            // values rather than the raw request.
                            receiptConfigurationResponseData.RecConfigId = _receiptConfiguration.RecConfigId;
                            receiptConfigurationResponseData.MerchantID = _receiptConfiguration.MerchantID;
                            receiptConfigurationResponseData.PhoneNumber = _receiptConfiguration.PhoneNumber;
                            receiptConfigurationResponseData.IsReviewGenerationEnable = _receiptConfiguration.IsReveiwGenerationEnable;
                            receiptConfigurationResponseData.UserID = _receiptConfiguration.UserID;
                            receiptConfigurationResponseData.PostalCode = _receiptConfiguration.PostalCode;
                            receiptConfigurationResponseData.BusinessName = _receiptConfiguration.BusinessName;
                            receiptConfigurationResponseData.Country = _receiptConfiguration.Country;
                            receiptConfigurationResponseData.City = _receiptConfiguration.City;
                            receiptConfigurationResponseData.Address = _receiptConfiguration.Address;
                            receiptConfigurationResponseData.State = _receiptConfiguration.State;
                            receiptConfigurationResponseData.CustomFooterText = _receiptConfiguration.CustomFooterText;
                            receiptConfigurationResponseData.CustomHeaderText = _receiptConfiguration.CustomHeaderText;
                            receiptConfigurationResponseData.IsBarcodeEnable = _receiptConfiguration.IsQRCodeEnable;
                            receiptConfigurationResponseData.CreateDate = _receiptConfiguration.CreateDate;
                            receiptConfigurationResponseData.IsAddSpaceReceiptsEnable = _receiptConfiguration.IsAddSpaceReceiptsEnable;
                            receiptConfigurationResponseData.IsPrintReceipt = _receiptConfiguration.IsPrintReceipt;
                            receiptConfigurationResponseData.IsCashierNameEnable = _receiptConfiguration.IsCashierNameEnable;
                            receiptConfigurationResponseData.IsCustomerInformationEnable = _receiptConfiguration.IsCustomerInformationEnable;
                            receiptConfigurationResponseData.IsLineItemsEnable = _receiptConfiguration.IsLineItemsEnable;
                            receiptConfigurationResponseData.IsModifierGroupNamesEnable = _receiptConfiguration.IsModifierGroupNamesEnable;
                            receiptConfigurationResponseData.Modifiers = _receiptConfiguration.Modifiers;
                            receiptConfigurationResponseData.IsOnlineReceiptURLEnable = _receiptConfiguration.IsOnlineReceiptURLEnable;
                            receiptConfigurationResponseData.IsOrderNoteEnable = _receiptConfiguration.IsOrderNoteEnable;
                            receiptConfigurationResponseData.IsReceiptLogoFlagEnable = _receiptConfiguration.IsReceiptLogoFlagEnable;
                            receiptConfigurationResponseData.Modifydate = _receiptConfiguration.Modifydate;
                            receiptConfigurationResponseData.RecConfigId = _receiptConfiguration.RecConfigId;
                            receiptConfigurationResponseData.ReceiptLogoPath = _receiptConfiguration.ReceiptLogoPath;
                            receiptConfigurationResponseData.IsManualReportTransaction = _receiptConfiguration.IsManualReportTransaction;
                            receiptConfigurationResponse.ResponseData = receiptConfigurationResponseData;
                            // A different message key from the insert path lets the client tell an
                            // update from an insert.
                            receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("ReceiptDetailsUpdated", resourceType);
                            receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Success", resourceType);
                            receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        #endregion
                        else
                        {
                            // Only reached when the second lookup finds no row, which is reported
                            // as invalid details.
                            receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("InvalidDetails", resourceType);
                            receiptConfigurationResponse.Status = MessageLog.Failed.ToString();
                            receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return receiptConfigurationResponse;
                        }
                    }
                    else
                    {
                        // No user matched the request's login name and parent id.
                        receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceType);
                        receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        receiptConfigurationResponse.Status = GenericHandler.GetResourceValue("Failed", resourceType);
                        return receiptConfigurationResponse;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception during lookup or save, including a failed SaveChanges, is logged
                // and reported as invalid details.
                receiptConfigurationResponse.Message = GenericHandler.GetResourceValue("InvalidDetails", resourceType);
                receiptConfigurationResponse.Status = MessageLog.Failed.ToString();
                receiptConfigurationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(exc);
            }
            // Reached only from the catch block or after a successful update, because the other
            // paths return inside the try.
            return receiptConfigurationResponse;
        }
    }
}

/*
 * Looks up tax settings and handles several delete operations for a mobile merchant app. Each
 * public method opens its own MobileApp_Entities context, reads or changes rows, and fills a
 * response object with Message, Status and StatusCode, whose texts come from
 * GenericHandler.GetResourceValue. Every method except the attachment delete first resolves the
 * caller through usp_MultipleMobileMerchantIdByEmailId. That gives a user record whose UserId and
 * IsSubUser select the language and, where needed, the merchant id. Discounts, customers, drafts
 * and attachments are deleted by setting flags, while a tax row is removed outright. Exceptions
 * are caught, passed to ErrorLogging.LogError and turned into a failed response, so callers get a
 * response object rather than an exception.
 */
using DigitalGiftCard;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using Tanneryd.BulkOperations.EF6;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// This API is used to Get Tax Details
        /// </summary>
        public TaxDetailResponse GetTaxDetail(TaxDetailRequest taxDetailRequest)
        {
            // Stays empty until the caller is resolved, so the catch block builds its messages
            // from whatever value this has reached by the time of the failure.
            string languageCode = string.Empty;
            TaxDetailResponse taxDetailResponse = new TaxDetailResponse();
            // The whole request object, including the logged-in user name, is serialized into the
            // info log before any database work starts.
            ErrorLogging.LogInfo("GetTaxDetails Request:" + new JavaScriptSerializer().Serialize(taxDetailRequest));
            Boolean IsCompleted = false;
            // IsOffline is passed to the tax procedure and can become true only for a sub-user
            // whose parent's verification row has IsSyncing set; every other path leaves it false.
            Boolean IsOffline = false;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Resolves the login name and parent user id to a user record with UserId,
                    // IsSubUser and Parent_UserId, and only the first row returned is used.
                    usp_MultipleMobileMerchantIdByEmailId_Result merchantIdByEmailId = db.usp_MultipleMobileMerchantIdByEmailId(taxDetailRequest.LoggedInUserName, taxDetailRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(merchantIdByEmailId, null))
                    {
                        // The language code comes from the resolved user and is used by every
                        // GetResourceValue call below in this method.
                        languageCode = GetUserLanguage(Convert.ToInt32(merchantIdByEmailId.UserId), Convert.ToBoolean(merchantIdByEmailId.IsSubUser));

                        // For a sub-user, the syncing state is read from the parent's
                        // MobileUserVerification row, keyed by Parent_UserId, not from the
                        // sub-user's own row.
                        if (Convert.ToBoolean(merchantIdByEmailId.IsSubUser))
                        {
                            int _user = Convert.ToInt32(merchantIdByEmailId.Parent_UserId);
                            MobileUserVerification employeeId = db.MobileUserVerification.Where(x => x.UserId == _user).FirstOrDefault();
                            if (!object.Equals(employeeId, null))
                            {
                                // Example: a sub-user whose parent row has IsSyncing true gives
                                // IsOffline true, while a parent account or a missing verification
                                // row leaves it false.
                                IsCompleted = employeeId.IsSyncing;
                                if (IsCompleted)
                                {
                                    IsOffline = true;
                                }
                            }
                        }
                    }

                    // Tax rows are selected by the UserId and CountryCode sent in the request
                    // rather than by the resolved user's id, and the sub-user and offline flags
                    // are passed straight through to the procedure.
                    List<usp_GetTaxDetails_Result> lstResponse = db.usp_GetTaxDetails(taxDetailRequest.UserId, taxDetailRequest.CountryCode, merchantIdByEmailId.IsSubUser, IsOffline).ToList();

                    // An empty result from the procedure is reported as a TaxNotFound failure.
                    if (lstResponse.Count > 0)
                    {
                        // Each procedure row becomes one TaxDetail. A null Rate becomes 0.00, and
                        // a null IsDefaultTax or Active becomes false through Convert.ToBoolean.
                        List<TaxDetail> lstTaxDetail = lstResponse.Select(x => new TaxDetail
                        {
                            TaxId = x.TaxId,
                            Name = x.Name,
                            Rate = (x.Rate == null ? 0.00 : x.Rate),
                            IsMasterTax = Convert.ToBoolean(x.IsDefaultTax),
                            Active = Convert.ToBoolean(x.Active)
                        }).ToList();

                        if (!object.Equals(lstTaxDetail, null))
                        {
                            // The response header (UserId, country name, Active) is taken from the
                            // first row only, and header values on later rows are ignored. For
                            // rows A and B, the header comes from A while TaxDetail holds both.
                            taxDetailResponse.ResponseData = lstResponse.Select(x => new TaxResponseData
                            {
                                UserId = x.UserId == null ? 0 : x.UserId,
                                CountryCode = x.CountryName,
                                Active = x.Active == null ? false : x.Active
                            }).FirstOrDefault();

                            if (!object.Equals(taxDetailResponse.ResponseData, null))
                            {
                                // The full tax list is attached to the header built from the first
                                // row, and only this branch reports success.
                                taxDetailResponse.ResponseData.TaxDetail = lstTaxDetail;
                                taxDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                taxDetailResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            }
                            else
                            {
                                taxDetailResponse.Message = GenericHandler.GetResourceValue("TaxNotFound", languageCode);
                                taxDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                taxDetailResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            }
                        }
                        else
                        {
                            taxDetailResponse.Message = GenericHandler.GetResourceValue("TaxNotFound", languageCode);
                            taxDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            taxDetailResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        }
                    }
                    else
                    {
                        taxDetailResponse.Message = GenericHandler.GetResourceValue("TaxNotFound", languageCode);
                        taxDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        taxDetailResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                    }
                }

                // This logging runs only when the try block finishes. A thrown exception goes to
                // LogError instead and its failure response is not written to the info log.
                ErrorLogging.LogInfo("GetTaxDetails Response:" + new JavaScriptSerializer().Serialize(taxDetailResponse));
            }
            catch (Exception ex)
            {
                // A database or conversion error is mapped to the same TaxNotFound failure as an
                // empty result, so the response alone does not tell the two apart.
                taxDetailResponse.Message = GenericHandler.GetResourceValue("TaxNotFound", languageCode);
                taxDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                taxDetailResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                ErrorLogging.LogError(ex);
            }
            return taxDetailResponse;
        }

        /// <summary>
        /// Removes one tax row by primary key for a resolved caller. For a parent account it also
        /// calls usp_DeleteMobileTaxDetails with that account's UserId and the tax name, and
        /// reports success only in that case.
        /// </summary>
        public MobileApp.Model.TaxDetailResponse DeleteTax(int TaxId, string loggedInUserName, int ParentUserId)
        {
            MobileApp.Model.TaxDetailResponse model = new MobileApp.Model.TaxDetailResponse();
            string languageCode = string.Empty;
            // The request log records the tax id and login name but not the parent user id.
            ErrorLogging.LogInfo("Entered Detete Tax Method Request: TaxId=" + TaxId + ", LoggedInUserName=" + loggedInUserName);
            try
            {
                using (MobileApp_Entities dbcontext = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchantIdByEmailId = dbcontext.usp_MultipleMobileMerchantIdByEmailId(loggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(merchantIdByEmailId, null))
                    {
                        // The language code must be set before any message below is built, so it
                        // is resolved before the delete is attempted.
                        languageCode = GetUserLanguage(Convert.ToInt32(merchantIdByEmailId.UserId), Convert.ToBoolean(merchantIdByEmailId.IsSubUser));
                        // Find looks in the context's tracked entities first and queries the
                        // database only if the row is not already loaded.
                        MobileTaxDetails tax = dbcontext.MobileTaxDetails.Find(TaxId);
                        // Marking the entry Deleted and calling SaveChanges issues the DELETE
                        // right away, before the stored procedure runs. The in-memory entity keeps
                        // its Name, so it can still be passed afterwards.
                        dbcontext.Entry(tax).State = EntityState.Deleted;
                        dbcontext.SaveChanges();

                        // The row has already been removed and saved at this point. Only the
                        // follow-up procedure call and the success text depend on the caller being
                        // a parent account.
                        if (!Convert.ToBoolean(merchantIdByEmailId.IsSubUser) && !object.Equals(tax, null))
                        {
                            // The procedure receives the parent's UserId and the tax name, not the
                            // TaxId, so related tax data is matched by name.
                            dbcontext.usp_DeleteMobileTaxDetails(merchantIdByEmailId.UserId, tax.Name);
                            model.Message = GenericHandler.GetResourceValue("TaxDeletedSuccesfully", languageCode);
                            model.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            model.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            model.Message = GenericHandler.GetResourceValue("TaxNotDeletedSuccesfully", languageCode);
                            model.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            model.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // No user matched the login name and parent id, so nothing is looked up or
                        // deleted.
                        model.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        model.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        model.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the delete or the procedure call ends here with
                // the same not-deleted message.
                model.Message = GenericHandler.GetResourceValue("TaxNotDeletedSuccesfully", languageCode);
                model.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                model.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Logged after the catch, so both success and failure responses reach the info log.
            ErrorLogging.LogInfo("Entered Detete Tax Method Response:" + new JavaScriptSerializer().Serialize(model));
            return model;
        }

        /// <summary>
        /// This API will delete invoice attachment
        /// </summary>
        public UpdateAttachementResponseModel DeleteInvoiceAttachment(int ID)
        {
            // Sets IsDelete on the attachment row and then removes its file from disk. The flag is
            // saved before the file step, so a file that cannot be removed still leaves the row
            // flagged while the response reports failure.
            UpdateAttachementResponseModel model = new UpdateAttachementResponseModel();
            string languageCode = string.Empty;

            ErrorLogging.LogInfo("Entered Detete Invoice Attachment Method Request: ID=" + ID);
            try
            {
                using (MobileApp_Entities dbcontext = new MobileApp_Entities())
                {
                    // The attachment is looked up by primary key only. No caller check is made in
                    // this method.
                    InvoiceAttachments Attachment = dbcontext.InvoiceAttachments.Find(ID);
                    if (Attachment != null)
                    {
                        Attachment.IsDelete = true;
                        // This save happens before the file is touched, so the database change
                        // stands even if the file step throws.
                        dbcontext.SaveChanges();

                        #region "delete file from folder"
                        // The folder path is the IOSImageDirectory app setting, a backslash, the
                        // attachment's ReferenceId and a trailing backslash. For example, a
                        // setting of D:\Images with ReferenceId 42 gives D:\Images\42\.
                        string imageDirectory = WebConfigurationManager.AppSettings["IOSImageDirectory"].ToString() + @"\" + Attachment.ReferenceId + @"\";
                        string fileName = Attachment.FileName;
                        FileManager fileManager = new FileManager();
                        // FileManager reports the outcome as a bool, and that result alone selects
                        // the success or failure text.
                        bool IsDeleted = fileManager.DeleteFileFromFolder(imageDirectory, fileName);
                        #endregion

                        if (IsDeleted)
                        {
                            model.Message = GenericHandler.GetResourceValue("AttachmentDeletedSuccesfully", languageCode);
                            model.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            model.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            model.Message = GenericHandler.GetResourceValue("FileNotDeletedSuccesfully", languageCode);
                            model.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            model.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the save, the config read or the file removal gives the same
                // file-not-deleted failure.
                model.Message = GenericHandler.GetResourceValue("FileNotDeletedSuccesfully", languageCode);
                model.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                model.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Logged after the catch, so both outcomes are recorded.
            ErrorLogging.LogInfo("Entered DeleteInvoiceAttachment Method Response:" + new JavaScriptSerializer().Serialize(model));
            return model;
        }

        /// <summary>
        /// Marks a discount deleted and inactive, stamps it with the acting merchant, and returns
        /// the discount as it stands after the change.
        /// </summary>
        public DeleteDiscountResponseModel DeleteDiscount(int DiscountId, string LoggedInUserName, int ParentUserId)
        {
            DeleteDiscountResponseModel deleteDiscountResponse = new DeleteDiscountResponseModel();
            string languageCode = string.Empty;
            // Starts at 0 and is replaced once the caller is resolved. It ends up in the
            // discount's ModifiedBy.
            int? MerchantId = 0;
            ErrorLogging.LogInfo("Entered DeleteDiscount Method Request: DiscountId=" + DiscountId);
            try
            {
                using (MobileApp_Entities dbcontext = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchantIdByEmailId = dbcontext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (merchantIdByEmailId != null)
                    {
                        languageCode = GetUserLanguage(Convert.ToInt32(merchantIdByEmailId.UserId), Convert.ToBoolean(merchantIdByEmailId.IsSubUser));
                        // A sub-user acts for its parent. For example, UserId 12 with
                        // Parent_UserId 5 gives MerchantId 5, while a parent account with UserId 5
                        // gives 5 directly.
                        if (merchantIdByEmailId.IsSubUser == true)
                        {
                            MerchantId = merchantIdByEmailId.Parent_UserId;
                        }
                        else
                        {
                            MerchantId = merchantIdByEmailId.UserId;
                        }

                        // Only the first row with the given DiscountID is used.
                        MobileDiscount dbDiscount = dbcontext.MobileDiscount.Where(x => x.DiscountID == DiscountId).FirstOrDefault();
                        if (dbDiscount != null)
                        {
                            // A repeat delete is refused. The early return leaves the using and
                            // try blocks, so the response log after the catch is not written for
                            // this case.
                            if (dbDiscount.IsDelete == true)
                            {
                                deleteDiscountResponse.Message = GenericHandler.GetResourceValue("DiscountAlreadyDeleted", languageCode);
                                deleteDiscountResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                deleteDiscountResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return deleteDiscountResponse;
                            }
                            else
                            {
                                // The row stays in the table: IsDelete true, IsActive false, and
                                // the merchant id with local server time as the modification
                                // stamp. One SaveChanges writes all four values.
                                dbDiscount.ModifiedBy = MerchantId;
                                dbDiscount.ModifiedDate = DateTime.Now;
                                dbDiscount.IsDelete = true;
                                dbDiscount.IsActive = false;
                                dbcontext.SaveChanges();

                                // Built after saving, so it shows the new flags and stamp. Type
                                // needs its own query on MobileDiscountType, dates become strings
                                // through Convert.ToString, and a null Value is reported as 0.
                                deleteDiscountResponse.ResponseData = new DeleteDiscountResponse
                                {
                                    DiscountID = dbDiscount.DiscountID,
                                    DiscountName = dbDiscount.Discount,
                                    CreatedBy = dbDiscount.CreatedBy,
                                    CreatedDate = Convert.ToString(dbDiscount.CreatedDate),
                                    ModifiedBy = dbDiscount.ModifiedBy,
                                    ModifiedDate = Convert.ToString(dbDiscount.ModifiedDate),
                                    TypeID = dbDiscount.TypeID,
                                    Type = dbcontext.MobileDiscountType.Where(x => x.TypeID == dbDiscount.TypeID).Select(y => y.Type).FirstOrDefault(),
                                    Value = Convert.ToDouble(dbDiscount.Value.GetValueOrDefault()),
                                    IsActive = dbDiscount.IsActive,
                                    IsDollar = dbDiscount.IsDollar,
                                    IsDelete = dbDiscount.IsDelete,
                                    MerchantID = dbDiscount.MerchantID
                                };
                                // The resource key is spelled as shown here, so the resource file
                                // must use the same key for the message to resolve.
                                deleteDiscountResponse.Message = GenericHandler.GetResourceValue("DiscounDeleted", languageCode);
                                deleteDiscountResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                deleteDiscountResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // No discount has this id.
                            deleteDiscountResponse.Message = GenericHandler.GetResourceValue("DiscountNotExist", languageCode);
                            deleteDiscountResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            deleteDiscountResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        deleteDiscountResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        deleteDiscountResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        deleteDiscountResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the Type lookup after the save, gives
                // DiscountNotDeleted even if the flags were already committed.
                deleteDiscountResponse.Message = GenericHandler.GetResourceValue("DiscountNotDeleted", languageCode);
                deleteDiscountResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                deleteDiscountResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered DeleteDiscount Method Response:" + new JavaScriptSerializer().Serialize(deleteDiscountResponse));
            return deleteDiscountResponse;
        }

        /// <summary>
        /// Marks a customer deleted and inactive, deactivates a card-on-file record for that
        /// customer, and returns the customer as it stands after the change.
        /// </summary>
        public AddUpdateCustomerResponse DeleteCustomer(int CustomerId, string LoggedInUserName, int ParentUserId)
        {
            AddUpdateCustomerResponse customerResponse = new AddUpdateCustomerResponse();
            // Placeholder that is replaced and placed in ResponseData only on the success path.
            Customer customer = new Customer();
            string languageCode = string.Empty;
            int? MerchantId = 0;
            ErrorLogging.LogInfo("Entered DeleteCustomer Method Request: CustomerId=" + CustomerId);
            try
            {
                using (MobileApp_Entities dbcontext = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchantIdByEmailId = dbcontext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (merchantIdByEmailId != null)
                    {
                        languageCode = GetUserLanguage(Convert.ToInt32(merchantIdByEmailId.UserId), Convert.ToBoolean(merchantIdByEmailId.IsSubUser));
                        // The same rule as in the other deletes applies: a sub-user stamps changes
                        // with its parent's id, and a parent account stamps them with its own
                        // UserId.
                        if (merchantIdByEmailId.IsSubUser == true)
                        {
                            MerchantId = merchantIdByEmailId.Parent_UserId;
                        }
                        else
                        {
                            MerchantId = merchantIdByEmailId.UserId;
                        }

                        // An id of zero or below skips the lookup and gets the same
                        // CustomerNotExist response as an id with no row.
                        if (CustomerId > 0)
                        {
                            tbl_CustomerInformation dbCustomerInfo = dbcontext.tbl_CustomerInformation.Where(x => x.customerid == CustomerId).FirstOrDefault();
                            if (dbCustomerInfo != null)
                            {
                                // A repeat delete is refused and returns early, which skips the
                                // response log after the catch.
                                if (dbCustomerInfo.IsDeleted == true)
                                {
                                    customerResponse.Message = GenericHandler.GetResourceValue("CustomerAlreadyDeleted", languageCode);
                                    customerResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                    customerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return customerResponse;
                                }
                                else
                                {
                                    // The customer row is kept and flagged. ModifiedBy gets the
                                    // merchant id, ModifiedDate gets local server time, and this
                                    // save commits them before the card step.
                                    dbCustomerInfo.ModifiedBy = MerchantId;
                                    dbCustomerInfo.ModifiedDate = DateTime.Now;
                                    dbCustomerInfo.IsDeleted = true;
                                    dbCustomerInfo.IsActive = false;
                                    dbcontext.SaveChanges();

                                    // Only the first CardONFileInfo row for this customer is
                                    // deactivated, in its own SaveChanges. The customer change is
                                    // already saved, so an error here still leaves the customer
                                    // deleted while the catch reports CustomerNotDeleted.
                                    var dbCardOnFile = dbcontext.CardONFileInfo.Where(x => x.CustomerID == CustomerId).FirstOrDefault();
                                    if (dbCardOnFile != null)
                                    {
                                        dbCardOnFile.IsActive = false;
                                        dbcontext.SaveChanges();
                                    }

                                    // Nullable columns are turned into plain values through
                                    // Convert: a null id becomes 0, a null flag false, and a null
                                    // date an empty string. IsActive is therefore reported as
                                    // false after the change.
                                    customer = new Customer
                                    {
                                        CustomerID = dbCustomerInfo.customerid,
                                        FirstName = dbCustomerInfo.FirstName,
                                        LastName = dbCustomerInfo.LastName,
                                        EmailId = dbCustomerInfo.EmailId,
                                        MobileNumber = dbCustomerInfo.MobileNumber,
                                        IsActive = Convert.ToBoolean(dbCustomerInfo.IsActive),
                                        UserId = Convert.ToInt32(dbCustomerInfo.UserId),
                                        CreatedBy = Convert.ToInt32(dbCustomerInfo.CreatedBy),
                                        CreatedDate = Convert.ToString(dbCustomerInfo.CreateDate),
                                        ModifiedBy = Convert.ToInt32(dbCustomerInfo.ModifiedBy),
                                        ModifiedDate = Convert.ToString(dbCustomerInfo.ModifiedDate),
                                        Address = dbCustomerInfo.Address,
                                        Street = dbCustomerInfo.Street,
                                        Suite = dbCustomerInfo.Suite,
                                        State = dbCustomerInfo.State,
                                        City = dbCustomerInfo.City,
                                        Country = dbCustomerInfo.Country,
                                        CompanyName = dbCustomerInfo.CompanyName,
                                        ZipCode = dbCustomerInfo.ZipCode,
                                        IsDeleted = dbCustomerInfo.IsDeleted,
                                        IsCardOnFile = Convert.ToBoolean(dbCustomerInfo.IsCardOnFile),
                                        ShippingAddress = dbCustomerInfo.ShippingAddress,
                                        ShippingCity = dbCustomerInfo.ShippingCity,
                                        ShippingState = dbCustomerInfo.ShippingState,
                                        ShippingCountry = dbCustomerInfo.ShippingCountry,
                                        ShippingZipCode = dbCustomerInfo.ShippingZipCode,
                                        ShippingStreet = dbCustomerInfo.ShippingStreet,
                                        ShippingSuite = dbCustomerInfo.ShippingSuite
                                    };

                                    // Only this branch returns customer data. Every failure
                                    // response leaves ResponseData unset.
                                    customerResponse.ResponseData = customer;
                                    customerResponse.Message = GenericHandler.GetResourceValue("CustomerDeleted", languageCode);
                                    customerResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    customerResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                            }
                            else
                            {
                                customerResponse.Message = GenericHandler.GetResourceValue("CustomerNotExist", languageCode);
                                customerResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                customerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            // Reached for a non-positive id, without querying the database.
                            customerResponse.Message = GenericHandler.GetResourceValue("CustomerNotExist", languageCode);
                            customerResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            customerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // No user matched the login name and parent id, so no customer is looked
                        // up.
                        customerResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        customerResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        customerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception gives CustomerNotDeleted, whether it occurs before or after a
                // save.
                customerResponse.Message = GenericHandler.GetResourceValue("CustomerNotDeleted", languageCode);
                customerResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                customerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered DeleteCustomer Method Response:" + new JavaScriptSerializer().Serialize(customerResponse));
            return customerResponse;
        }

        /// <summary>
        /// Marks a draft invoice, found by its number, as deleted and canceled. It records the
        /// acting merchant in the invoice's UserId and returns that id with the two flags.
        /// </summary>
        public InvoiceDraftResponse DeleteDraftInvoice(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            InvoiceDraftResponse draftResponse = new InvoiceDraftResponse();
            // Both objects are placeholders. The invoice is replaced by the query result, and the
            // draft response is replaced only on success.
            InvoiceDetails invoice = new InvoiceDetails();
            DraftResponse deleteDraftResponse = new DraftResponse();
            string languageCode = string.Empty;
            int? MerchantId = 0;
            ErrorLogging.LogInfo("Entered InvoiceNumber Method Request: InvoiceNumber=" + InvoiceNumber);
            try
            {
                using (MobileApp_Entities dbcontext = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchantIdByEmailId = dbcontext.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (merchantIdByEmailId != null)
                    {
                        languageCode = GetUserLanguage(Convert.ToInt32(merchantIdByEmailId.UserId), Convert.ToBoolean(merchantIdByEmailId.IsSubUser));
                        // A sub-user resolves to its parent's id and a parent account to its own.
                        // That id is what gets written to the invoice.
                        if (merchantIdByEmailId.IsSubUser == true)
                        {
                            MerchantId = merchantIdByEmailId.Parent_UserId;
                        }
                        else
                        {
                            MerchantId = merchantIdByEmailId.UserId;
                        }

                        // A null or empty number is reported as InvoiceNotFound without a query.
                        if (!string.IsNullOrEmpty(InvoiceNumber))
                        {
                            // Only rows not yet flagged as deleted match, and if several share the
                            // number, only the first is changed.
                            invoice = dbcontext.InvoiceDetails.Where(x => x.InvoiceNumber == InvoiceNumber && x.IsDeleted == false).FirstOrDefault();
                            if (invoice != null)
                            {
                                if (invoice.IsDeleted == true)
                                {
                                    draftResponse.Message = GenericHandler.GetResourceValue("InvoiceAlreadyDeleted", languageCode);
                                    draftResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                    draftResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return draftResponse;
                                }
                                else
                                {
                                    // The invoice's UserId is overwritten with the merchant id, so
                                    // a sub-user's delete moves the invoice under the parent's id.
                                    // This save writes that change together with both flags.
                                    invoice.UserId = MerchantId;
                                    invoice.IsDeleted = true;
                                    invoice.IsInvoiceCanceled = true;
                                    dbcontext.SaveChanges();

                                    // Convert.ToInt32 turns a null UserId into 0 and
                                    // Convert.ToBoolean turns a null cancel flag into false, so
                                    // the response holds plain values.
                                    deleteDraftResponse = new DraftResponse
                                    {
                                        UserId = Convert.ToInt32(invoice.UserId),
                                        IsDeleted = invoice.IsDeleted,
                                        IsInvoiceCanceled = Convert.ToBoolean(invoice.IsInvoiceCanceled)
                                    };

                                    draftResponse.ResponseData = deleteDraftResponse;
                                    // The resource key is spelled as shown here, so the resource
                                    // file must use the same key for the message to resolve.
                                    draftResponse.Message = GenericHandler.GetResourceValue("DrfatDeleted", languageCode);
                                    draftResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    draftResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                            }
                            else
                            {
                                // No undeleted invoice has this number.
                                draftResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", languageCode);
                                draftResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                draftResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            draftResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", languageCode);
                            draftResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            draftResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // No user matched the login name and parent id, so no invoice is looked
                        // up.
                        draftResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        draftResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        draftResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception gives InvoiceNotDeleted, including one raised after the save has
                // already committed.
                draftResponse.Message = GenericHandler.GetResourceValue("InvoiceNotDeleted", languageCode);
                draftResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                draftResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Logged after the catch, so both normal and exception outcomes are recorded, but the
            // early return for an invoice already flagged as deleted is not.
            ErrorLogging.LogInfo("Entered DeleteDraftInvoice Method Response:" + new JavaScriptSerializer().Serialize(draftResponse));
            return draftResponse;
        }
    }
}

/*
 * Reads and updates merchant data for the mobile app through the MobileApp_Entities context. It
 * loads a customer with any active card on file, voids an ACH-paid order, works out an order's
 * payment status from its payment rows, maps a receipt number to an invoice, and uploads a stream
 * to an S3 bucket. The customer and void methods both start by resolving the caller with
 * usp_MultipleMobileMerchantIdByEmailId. For a sub-user they act under the parent's UserId, while
 * the display language comes from the caller's own account. ACHVoidOrder asks the ACHProfitStar
 * DLDetails service to void at the processor before it changes any local rows, and all of its
 * writes share one database transaction. Failures come back in the Status, StatusCode and
 * localized Message fields of the response objects rather than as exceptions, and caught
 * exceptions go to ErrorLogging.
 */
using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.OleDb;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;
using TwilioMessageServices;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Customers       

        /// <summary>
        /// Returns the customer's details only when the customer is active, not deleted and owned
        /// by the resolved merchant. Every outcome, including an exception, comes back as a
        /// response object carrying a success or failure status code.
        /// </summary>
        public AddUpdateCustomerResponse GetCustomer(int CustomerId, string LoggedInUserName, int ParentUserId)
        {
            AddUpdateCustomerResponse CustomerResponse = new AddUpdateCustomerResponse();
            MobileApp.Model.Customer Customer = new MobileApp.Model.Customer();
            // Stays empty until the user is found, so the invalidUser message, and any error
            // raised before GetUserLanguage returns, are looked up with an empty language.
            string Language = string.Empty;
            try
            {
                using (var db = new MobileApp_Entities())
                {
                    // Looks up the caller by login name and parent id. FirstOrDefault turns an
                    // unknown caller into null, which leads to the invalidUser branch.
                    var multipleMobileuser = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Equals(multipleMobileuser, null))
                    {
                        Language = GetUserLanguage(Convert.ToInt32(multipleMobileuser.UserId), Convert.ToBoolean(multipleMobileuser.IsSubUser));
                        int UserId;
                        // A sub-user works with the customers of its parent account, so ownership
                        // is checked against Parent_UserId. For example, a sub-user 12 with parent
                        // 5 can read only customers whose UserId is 5.
                        if (Convert.ToBoolean(multipleMobileuser.IsSubUser) == true)
                            UserId = Convert.ToInt32(multipleMobileuser.Parent_UserId);
                        else
                            UserId = Convert.ToInt32(multipleMobileuser.UserId);
                        // An id of zero or below is never looked up and yields CustIdNotFound.
                        if (CustomerId > 0)
                        {
                            // The UserId condition stops one merchant from reading another
                            // merchant's customer, even with a valid customer id.
                            IQueryable<tbl_CustomerInformation> Customerobj = db.tbl_CustomerInformation.Where(x => x.customerid == CustomerId && x.IsActive == true && x.UserId == UserId && x.IsDeleted == false);
                            var dt = Customerobj.FirstOrDefault();
                            if (dt != null)
                            {
                                // Nullable flags and ids default to false or 0. The dates are
                                // turned into strings, so an unset ModifiedDate becomes an empty
                                // string through Convert.ToString.
                                Customer = new MobileApp.Model.Customer
                                {
                                    CustomerID = dt.customerid,
                                    FirstName = dt.FirstName,
                                    LastName = dt.LastName,
                                    EmailId = dt.EmailId,
                                    MobileNumber = dt.MobileNumber,
                                    IsActive = dt.IsActive ?? false,
                                    UserId = dt.UserId ?? 0,
                                    CreatedBy = dt.CreatedBy ?? 0,
                                    CreatedDate = Convert.ToString(dt.CreateDate),
                                    ModifiedBy = dt.ModifiedBy ?? 0,
                                    ModifiedDate = Convert.ToString(dt.ModifiedDate),
                                    Address = dt.Address,
                                    Street = dt.Street,
                                    Suite = dt.Suite,
                                    State = dt.State,
                                    City = dt.City,
                                    Country = dt.Country,
                                    CompanyName = dt.CompanyName,
                                    ZipCode = dt.ZipCode,
                                    IsCardOnFile = dt.IsCardOnFile ?? false,
                                    ShippingAddress = dt.ShippingAddress,
                                    ShippingCity = dt.ShippingCity,
                                    ShippingState = dt.ShippingState,
                                    ShippingCountry = dt.ShippingCountry,
                                    ShippingZipCode = dt.ShippingZipCode,
                                    ShippingStreet = dt.ShippingStreet,
                                    ShippingSuite = dt.ShippingSuite
                                };

                                // Takes only the first active card row for the customer. It
                                // filters by CustomerID alone and relies on the ownership check
                                // above.
                                var CardInformation = db.CardONFileInfo.Where(x => x.CustomerID == CustomerId && x.IsActive == true).FirstOrDefault();
                                if (CardInformation != null)
                                {
                                    Customer.COFId = CardInformation.COFId;
                                    Customer.CardNumber = CardInformation.CardNumber;
                                    // The expiry date is stored encrypted and is decrypted only
                                    // when present, so a card row without one leaves
                                    // CardExpiryDate unset.
                                    if (!string.IsNullOrEmpty(CardInformation.CardExpiryDate))
                                    {
                                        Customer.CardExpiryDate = EncryptManager.Decrypt(CardInformation.CardExpiryDate);
                                    }
                                    Customer.CardZipCode = CardInformation.PostalCode;
                                }
                                // On success, Status holds the localized Success text, while the
                                // failure branches in this method use MessageLog.Failed instead.
                                CustomerResponse.ResponseData = Customer;
                                CustomerResponse.Message = GenericHandler.GetResourceValue("Success", Language);
                                CustomerResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                                CustomerResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                // A customer that is missing, inactive, deleted or owned by
                                // another merchant all produce the same CustNotFound message.
                                CustomerResponse.Status = MessageLog.Failed.ToString();
                                CustomerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                CustomerResponse.Message = GenericHandler.GetResourceValue("CustNotFound", Language);
                            }
                        }
                        else
                        {
                            CustomerResponse.Status = MessageLog.Failed.ToString();
                            CustomerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            CustomerResponse.Message = GenericHandler.GetResourceValue("CustIdNotFound", Language);
                        }
                    }
                    else
                    {
                        CustomerResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                        CustomerResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                        CustomerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the database or from decrypting the expiry date, is
                // logged and reported as CustNotFound.
                CustomerResponse.Status = MessageLog.Failed.ToString();
                CustomerResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                CustomerResponse.Message = GenericHandler.GetResourceValue("CustNotFound", Language);
                ErrorLogging.LogError(ex);
            }

            return CustomerResponse;
        }


        #endregion

        #region void order

        /// <summary>
        /// Uploads the given stream to S3 in the us-west-2 region under the key fileNameInS3.
        /// Returns true when the upload completes and false if any exception occurs; that exception
        /// is not logged.
        /// </summary>
        public bool sendMyFileToS3(System.IO.Stream localFilePath, string subDirectoryInBucket, string fileNameInS3)
        {


            try
            {
                // The client is built without explicit credentials, so the AWS SDK resolves them
                // from its default sources, such as application configuration or the environment.
                IAmazonS3 s3Client = new AmazonS3Client(RegionEndpoint.USWest2);

                TransferUtility utility = new TransferUtility(s3Client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();


                string BucketName = ConfigurationManager.AppSettings["BucketName"];
                if (string.IsNullOrEmpty(subDirectoryInBucket))
                {
                    request.BucketName = BucketName;
                }
                else
                {
                    // A subdirectory is joined to the bucket name with a slash. For example,
                    // bucket "media" and subdirectory "logos" give the bucket name "media/logos",
                    // with fileNameInS3 as the key.
                    request.BucketName = BucketName + @"/" + subDirectoryInBucket;
                }
                request.Key = fileNameInS3; //file name up in S3
                request.InputStream = localFilePath;

                // Upload blocks until the transfer finishes. For large content, TransferUtility
                // may send it as a multipart upload.
                utility.Upload(request);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Voids an ACH sale tied to an invoice. It checks the caller, invoice, payment and ACH
        /// record, then asks the processor through ACHObj.VoidTransaction to void the original
        /// reference number. Only when the reply is successful and carries a new reference number
        /// does it mark the sale voided, restock the sold inventory, mark the invoice Voided,
        /// record a Voided payment row and commit.
        /// </summary>
        public OrderVoidResponse ACHVoidOrder(OrderVoidRequest orderVoidRequest)
        {
            int UserId = 0;
            string Language = string.Empty;
            OrderVoidResponse orderVoidResponse = new OrderVoidResponse();
            // Written with its full namespace to tell it apart from this class of the same name.
            ACHProfitStar.DAL.DLDetails ACHObj = new ACHProfitStar.DAL.DLDetails();
            VoidTransactionReq objVoidTransactionReq = new VoidTransactionReq();
            VoidTransactionResponse objVoidTransactionResponse = new VoidTransactionResponse();

            string paymentType = string.Empty;
            string refundReceiptNo = string.Empty;
            // Holds the result of CheckInvoiceAlreadyExists in the receipt number loop further
            // down.
            int checkExistInvoice = 0;

            try
            {
                using (MobileApp_Entities objEntityContext = new MobileApp_Entities())
                {
                    // All local writes below run in this transaction, and the SaveChanges calls
                    // inside it become permanent only at Commit. A path that returns without
                    // committing leaves the transaction to be rolled back when the using block
                    // disposes it.
                    using (var objContextTransaction = objEntityContext.Database.BeginTransaction())
                    {
                        try
                        {
                            var multipleMobileuser = objEntityContext.usp_MultipleMobileMerchantIdByEmailId(orderVoidRequest.LoggedInUserName, orderVoidRequest.ParentUserId).FirstOrDefault();

                            if (!Equals(multipleMobileuser, null))
                            {
                                Language = GetUserLanguage(Convert.ToInt32(multipleMobileuser.UserId), Convert.ToBoolean(multipleMobileuser.IsSubUser));
                                if (Convert.ToBoolean(multipleMobileuser.IsSubUser) == true)
                                {
                                    UserId = Convert.ToInt32(multipleMobileuser.Parent_UserId);
                                    // The sub-user's own id is written back into the request so it
                                    // can be sent to the processor as EmployeeId. For a main user,
                                    // the SubUserId supplied by the caller is kept as it is.
                                    orderVoidRequest.SubUserId = multipleMobileuser.UserId ?? 0;
                                }
                                else
                                    UserId = multipleMobileuser.UserId ?? 0;

                                // A blank or whitespace invoice number rolls back and returns
                                // InvalidInvoiceNumber.
                                if (!string.IsNullOrWhiteSpace(orderVoidRequest.InvoiceNumber))
                                {
                                    if (!string.IsNullOrEmpty(orderVoidRequest.DeviceType))
                                    {
                                        orderVoidRequest.DeviceType = orderVoidRequest.DeviceType;
                                    }

                                    var objInvoiceDetail = objEntityContext.InvoiceDetails.Where(x => x.InvoiceNumber == orderVoidRequest.InvoiceNumber).FirstOrDefault();
                                    // The payment must match both the invoice number, stored as
                                    // OrderNumber, and the receipt number, so a void targets one
                                    // specific payment of the order.
                                    var objPayment = objEntityContext.MobilePaymentDetail.Where(x => x.OrderNumber == orderVoidRequest.InvoiceNumber && x.ReceiptNumber == orderVoidRequest.ReceiptNumber).FirstOrDefault();
                                    if (objInvoiceDetail != null && objPayment != null)
                                    {
                                        // A payment tendered as an invoice but paid by ACH counts
                                        // as ACH; otherwise the invoice's own TenderType decides.
                                        // A null tender or mode value here throws, and the catch
                                        // below rolls back.
                                        if (objPayment.TenderType.ToLower().Equals("invoice") && objPayment.PaymentMode.ToLower().Equals("ach"))
                                        {
                                            paymentType = objPayment.PaymentMode.ToLower();
                                        }
                                        else
                                        {
                                            paymentType = objInvoiceDetail.TenderType.ToLower();
                                        }
                                        // Only "ach" is voided. Any other value, such as "card",
                                        // falls to the default branch and returns
                                        // TenderTypeNotValid.
                                        switch (paymentType)
                                        {
                                            case "ach":
                                                // The ACH record is fetched by the AchId in the
                                                // request, not derived from the invoice or the
                                                // payment.
                                                var objAchDetails = objEntityContext.ACHTransactionsInfo.Where(x => x.ID == orderVoidRequest.AchId).FirstOrDefault();
                                                if (objAchDetails != null)
                                                {
                                                    // A record that is no longer a sale cannot be voided
                                                    // again. The message says whether it was already
                                                    // voided, already refunded or neither, and the
                                                    // method returns before any write.
                                                    if (objAchDetails.IsSale == false)
                                                    {
                                                        if (objAchDetails.IsVoid)
                                                        {
                                                            orderVoidResponse.Message = GenericHandler.GetResourceValue("AlreadyVoid", Language);
                                                        }
                                                        else if (objAchDetails.IsRefund)
                                                        {
                                                            orderVoidResponse.Message = GenericHandler.GetResourceValue("AlreadyRefund", Language);
                                                        }
                                                        else
                                                        {
                                                            orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                        }
                                                        orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                        orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return orderVoidResponse;
                                                    }
                                                    if (objAchDetails.IsSale)
                                                    {
                                                        // Without the original reference number the
                                                        // processor cannot be asked to void, so the method
                                                        // fails before making any external call.
                                                        if (string.IsNullOrEmpty(objAchDetails.ReferenceNumber))
                                                        {
                                                            orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                            orderVoidResponse.Status = MessageLog.Failed.ToString();
                                                            orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                            return orderVoidResponse;
                                                        }
                                                        // The void is requested under the merchant's UserId,
                                                        // with the sub-user id, if there is one, as
                                                        // EmployeeId.
                                                        objVoidTransactionReq.UserId = UserId;
                                                        objVoidTransactionReq.OriginalReferenceNumber = objAchDetails.ReferenceNumber;
                                                        objVoidTransactionReq.DeviceType = orderVoidRequest.DeviceType;
                                                        objVoidTransactionReq.EmployeeId = orderVoidRequest.SubUserId;
                                                        // This external call is made while the local
                                                        // transaction is still open. Its reply decides
                                                        // whether any local rows change at all.
                                                        objVoidTransactionResponse = ACHObj.VoidTransaction(objVoidTransactionReq);
                                                        if (objVoidTransactionResponse != null)
                                                        {
                                                            // Success needs both the exact ResponseCode
                                                            // "Success" and a non-empty ReferenceNumber. Any
                                                            // other reply rolls back and returns the processor's
                                                            // ResponseMessage.
                                                            if (objVoidTransactionResponse.ResponseCode.Equals("Success") && !string.IsNullOrEmpty(objVoidTransactionResponse.ReferenceNumber))
                                                            {
                                                                if (objAchDetails.IsSale == true)
                                                                {
                                                                    // Clearing IsSale is what makes a repeated void of
                                                                    // the same record stop at the IsSale check above.
                                                                    objAchDetails.IsSale = false;
                                                                    objEntityContext.SaveChanges();

                                                                    //update inventory if exist 
                                                                    var objItemList = objEntityContext.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetail.Id).ToList();
                                                                    // Each sold item is put back into stock, so the void
                                                                    // reverses the sale's effect on inventory.
                                                                    if (objItemList != null && objItemList.Count > 0)
                                                                    {
                                                                        foreach (var itemdata in objItemList)
                                                                        {
                                                                            // Only items flagged as inventory with a positive
                                                                            // InventoryID are restocked, by their Quantity or 0
                                                                            // when it is unset. The reorder-level check then
                                                                            // runs on the same context and transaction.
                                                                            if (itemdata.IsInventoryItem && itemdata.InventoryID > 0)
                                                                            {
                                                                                blQuantitymanage.AddInventoryItemStock((int)itemdata.InventoryID, itemdata.Quantity ?? 0, itemdata.ItemId, "MobileItemsDetails", objEntityContext);
                                                                                ChkInventoryReorderQuantityLevel((int)itemdata.InventoryID, UserId, objEntityContext);
                                                                            }
                                                                            // Only the first modifier row for this invoice and
                                                                            // item is restocked. An item with several modifier
                                                                            // rows has just one of them returned to stock.
                                                                            var itemModifiers = objEntityContext.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetail.Id && x.ItemId == itemdata.ItemId).FirstOrDefault();
                                                                            if (itemModifiers != null)
                                                                            {
                                                                                blQuantitymanage.AddModiferStock(Convert.ToInt32(itemModifiers.ModifierID), itemModifiers.Quantity, itemModifiers.ID, "MobileItemModifier", objEntityContext);
                                                                                ChkModifierReorderQuantityLevel(itemModifiers.ModifierID ?? 0, UserId, objEntityContext);
                                                                            }
                                                                        }
                                                                    }

                                                                    // Marks the whole invoice Voided.
                                                                    // UpdatePaymentStatus then reports Voided for it
                                                                    // instead of any computed status.
                                                                    objInvoiceDetail.PaymentStatus = MessageLog.Voided.ToString();
                                                                    // PaidAmount becomes the invoice total minus the
                                                                    // voided payment. For a total of 100.00 paid once in
                                                                    // full it becomes 0; if the voided payment was 40.00
                                                                    // of that total, 60.00 remains.
                                                                    objInvoiceDetail.PaidAmount = Convert.ToDecimal(objInvoiceDetail.TotalAmount) - objPayment.PaidAmount;
                                                                    objEntityContext.SaveChanges();

                                                                    // Add Mobile Payment Details
                                                                    do
                                                                    {

                                                                        // Draws six-digit receipt numbers until
                                                                        // CheckInvoiceAlreadyExists returns 0, so the void
                                                                        // row gets a receipt number that is not already
                                                                        // counted as existing.
                                                                        refundReceiptNo = Get6Digits();
                                                                        checkExistInvoice = CheckInvoiceAlreadyExists(refundReceiptNo);

                                                                    } while (checkExistInvoice > 0);
                                                                    MobilePaymentDetail objMobilePaymentDetail = new MobilePaymentDetail();
                                                                    // Finds the first ACH row whose
                                                                    // RefundReferenceNumber contains the reference
                                                                    // returned by the void.
                                                                    var objAchTransaction = objEntityContext.ACHTransactionsInfo.Where(x => x.RefundReferenceNumber.Contains(objVoidTransactionResponse.ReferenceNumber)).FirstOrDefault();
                                                                    // If no such row exists, no payment row is written,
                                                                    // yet the response still reports success and the
                                                                    // transaction is still committed.
                                                                    if (objAchTransaction != null)
                                                                    {
                                                                        // The new row copies the amounts, tender and tax
                                                                        // fields of the voided payment. It differs in its
                                                                        // receipt number, Voided status, creator and ACH
                                                                        // link.
                                                                        objMobilePaymentDetail.ACHTransactionsInfoId = objAchTransaction.ID;
                                                                        objMobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                                                        objMobilePaymentDetail.CreatedOn = multipleMobileuser.UserId;
                                                                        objMobilePaymentDetail.OrderNumber = objPayment.OrderNumber;
                                                                        objMobilePaymentDetail.ReceiptNumber = refundReceiptNo;
                                                                        objMobilePaymentDetail.AmountChanges = objPayment.AmountChanges;
                                                                        objMobilePaymentDetail.AmountTender = objPayment.AmountTender;
                                                                        objMobilePaymentDetail.TenderType = objPayment.TenderType;
                                                                        objMobilePaymentDetail.PaidAmount = objPayment.PaidAmount;
                                                                        objMobilePaymentDetail.InvoiceDetailsId = objPayment.InvoiceDetailsId;
                                                                        objMobilePaymentDetail.TipAmount = objPayment.TipAmount;
                                                                        objMobilePaymentDetail.TaxAmount = objPayment.TaxAmount;
                                                                        objMobilePaymentDetail.PaymentMode = objPayment.PaymentMode;
                                                                        objMobilePaymentDetail.PaymentStatus = MessageLog.Voided.ToString();
                                                                        objMobilePaymentDetail.OrderDiscount = objPayment.OrderDiscount;
                                                                        objMobilePaymentDetail.IsSubUser = Convert.ToBoolean(multipleMobileuser.IsSubUser);
                                                                        // For a main user, Convert.ToInt32 turns a null
                                                                        // Parent_UserId into 0.
                                                                        objMobilePaymentDetail.Parent_UserID = Convert.ToInt32(multipleMobileuser.Parent_UserId);
                                                                        objMobilePaymentDetail.PayingTaxPerTranscation = objPayment.PayingTaxPerTranscation;
                                                                        objEntityContext.MobilePaymentDetail.Add(objMobilePaymentDetail);
                                                                        objEntityContext.SaveChanges();
                                                                    }

                                                                    orderVoidResponse.PaymentStatus = MessageLog.Voided.ToString();
                                                                    orderVoidResponse.InvoiceNumber = orderVoidRequest.InvoiceNumber;
                                                                    orderVoidResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                                                                    orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                                    orderVoidResponse.Message = GenericHandler.GetResourceValue("VoidOrderSuccess", Language);

                                                                    // Commit is reached only on this success path, after
                                                                    // the stock, ACH, invoice and payment changes have
                                                                    // all been saved.
                                                                    objContextTransaction.Commit();
                                                                }
                                                                else
                                                                {
                                                                    objContextTransaction.Rollback();
                                                                    orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                                    orderVoidResponse.Status = MessageLog.Failed.ToString();
                                                                    orderVoidResponse.Message = objVoidTransactionResponse.ResponseMessage;
                                                                    return orderVoidResponse;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                objContextTransaction.Rollback();
                                                                orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                                orderVoidResponse.Status = MessageLog.Failed.ToString();
                                                                orderVoidResponse.Message = objVoidTransactionResponse.ResponseMessage;
                                                                return orderVoidResponse;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            objContextTransaction.Rollback();
                                                            orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                            orderVoidResponse.Status = MessageLog.Failed.ToString();
                                                            orderVoidResponse.Message = objVoidTransactionResponse.ResponseMessage;
                                                            return orderVoidResponse;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    orderVoidResponse.Status = MessageLog.Failed.ToString();
                                                    orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                    return orderVoidResponse;
                                                }

                                                break;
                                            // This branch neither commits nor rolls back
                                            // explicitly. Nothing has been saved at this point,
                                            // and the transaction ends when the using block
                                            // disposes it.
                                            default:
                                                orderVoidResponse.Message = GenericHandler.GetResourceValue("TenderTypeNotValid", Language);
                                                orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when either the invoice or the payment matching
                                        // both order and receipt number is missing.
                                        objContextTransaction.Rollback();
                                        orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                        orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                        return orderVoidResponse;
                                    }
                                }
                                else
                                {
                                    objContextTransaction.Rollback();
                                    orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    orderVoidResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", Language);
                                    return orderVoidResponse;
                                }
                            }
                            else
                            {
                                // An unknown caller gets the invalidUser message looked up with an
                                // empty language, because Language is set only after the user is
                                // found.
                                orderVoidResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                                orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return orderVoidResponse;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside the transaction, including one from the
                            // processor call, is logged and rolled back. The caller sees
                            // ModuleNotFound rather than the exception text.
                            ErrorLogging.LogError(ex);
                            objContextTransaction.Rollback();
                            orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner block, such as opening the context or
                // starting the transaction.
                ErrorLogging.LogError(ex);
                orderVoidResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                orderVoidResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                orderVoidResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
            }
            return orderVoidResponse;
        }

        /// <summary>
        /// Works out an order's payment status from its payment rows, using the caller's context,
        /// and returns it as a string without saving anything. It returns an empty string when the
        /// invoice number is empty, the invoice is missing or deleted, or the order has no payment
        /// rows.
        /// </summary>
        public string UpdatePaymentStatus(string InvoiceNumber, MobileApp_Entities db)
        {
            string PaymentStatus = string.Empty;
            int noOfRefund = 0;
            try
            {
                if (!string.IsNullOrEmpty(InvoiceNumber))
                {
                    InvoiceDetails objInvoice = db.InvoiceDetails.Where(x => x.InvoiceNumber == InvoiceNumber && x.IsDeleted == false).FirstOrDefault();
                    if (objInvoice != null)
                    {
                        List<MobilePaymentDetail> objPaymentList = db.MobilePaymentDetail.Where(x => x.OrderNumber == InvoiceNumber).ToList();
                        if (objPaymentList != null && objPaymentList.Count > 0)
                        {
                            // The paid total counts rows whose PaymentStatus contains "success"
                            // and whose TenderType does not contain "refund". The refund total
                            // counts every refund row whatever its status. In both, ?? 0 turns an
                            // empty sum into zero.
                            var totalPaidAmount = db.MobilePaymentDetail.Where(x => x.OrderNumber == InvoiceNumber && x.PaymentStatus.Contains("success") && !x.TenderType.Contains("refund")).Sum(x => x.PaidAmount) ?? 0;
                            var totalRefundAmount = db.MobilePaymentDetail.Where(x => x.OrderNumber == InvoiceNumber && x.TenderType.Contains("refund")).Sum(x => x.PaidAmount) ?? 0;
                            // Counted in memory over the loaded list, where string Contains is
                            // case-sensitive.
                            noOfRefund = objPaymentList.Where(x => x.TenderType.Contains("refund")).Count();
                            // The amounts are compared as doubles, so the equality tests below
                            // need the refund total to match the order total exactly.
                            double totalPaidAmountDouble = Convert.ToDouble(totalPaidAmount);
                            double orderamoutDouble = Convert.ToDouble(objInvoice.TotalAmount);
                            double totalRefundAmountDouble = Convert.ToDouble(totalRefundAmount);
                            // Example with an order total of 100: payments of 60 and no refund
                            // rows give PartialPaid, and the same payments with one refund row
                            // give PartiallyRefunded.
                            if (totalPaidAmountDouble < orderamoutDouble)
                            {
                                noOfRefund = objPaymentList.Where(x => x.TenderType.Contains("refund")).Count();
                                if (noOfRefund > 0)
                                {
                                    PaymentStatus = MobileAppStaticValue.PartiallyRefunded.ToString();
                                }
                                else
                                {
                                    PaymentStatus = MobileAppStaticValue.PartialPaid.ToString();
                                }
                            }
                            else if (orderamoutDouble <= totalPaidAmountDouble)
                            {
                                if (noOfRefund > 0)
                                {
                                    if (totalRefundAmountDouble == orderamoutDouble)
                                    {
                                        PaymentStatus = MobileAppStaticValue.Refunded.ToString();
                                    }
                                    else
                                    {
                                        PaymentStatus = MobileAppStaticValue.PartiallyRefunded.ToString();
                                    }
                                }
                                else
                                {
                                    if (totalRefundAmountDouble == orderamoutDouble)
                                    {
                                        PaymentStatus = MobileAppStaticValue.Refunded.ToString();
                                    }
                                    else
                                        PaymentStatus = MobileAppStaticValue.Paid.ToString();
                                }
                            }
                            // A Voided invoice overrides the computed value. If the invoice's
                            // PaymentStatus is null, this call throws, the catch logs it, and the
                            // value computed above is still returned.
                            if (objInvoice.PaymentStatus.Equals(MessageLog.Voided.ToString()))
                            {
                                PaymentStatus = MessageLog.Voided.ToString();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return PaymentStatus;
        }

        #endregion

        /// <summary>
        /// get invoice invoice information mathcing with receiptnumber
        /// </summary>
        /// <param name="ReceiptNumber"></param>
        /// <param name="Language"></param>
        /// <returns></returns>
        public InvoiceResponse GetInvoiceDetailByReceiptNumber(string ReceiptNumber,string Language)
        {
            // An unknown receipt yields an empty invoice number, which is still passed on to
            // GetInvoiceDetail with empty strings for its other two arguments.
            string InvoiceNumber = getInvoiveNumber(ReceiptNumber);

            InvoiceResponse invoice = GetInvoiceDetail(InvoiceNumber, string.Empty, string.Empty);
            return invoice;
        }
        /// <summary>
        /// get invoice number mathcing with receipt number 
        /// </summary>
        /// <param name="ReceiptNumber"></param>
        /// <returns></returns>
        public string getInvoiveNumber(string ReceiptNumber)
        {
            string InvoiceNumber = string.Empty;
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                if (!string.IsNullOrEmpty(ReceiptNumber))
                {
                    // Receipt numbers are matched exactly, and the first matching payment's
                    // OrderNumber is returned. An empty receipt number or no match leaves the
                    // result as an empty string.
                    var objPayment = db.MobilePaymentDetail.Where(x => x.ReceiptNumber == ReceiptNumber).FirstOrDefault();
                    if (!Equals(objPayment, null))
                    {
                        InvoiceNumber = objPayment.OrderNumber;

                        
                    }
                }
                return InvoiceNumber;
            }
        }

    }
}

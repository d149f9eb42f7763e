/*
 * Reads merchant profiles and invoice details through stored procedures and entity sets on
 * IxdaRaEntities and maps the rows into mobile response models, turning null strings into empty
 * strings along the way. GetMerchantDetails builds logo and gift-card image URLs from the
 * BucketPath setting. IxdaRaGetInvoiceDetail takes the first invoice row and then fills it in
 * order with the order discount, transaction detail, customer info, line items, allowed payment
 * flags, merchant info and cards on file. Those later lookups are keyed on the invoice row's Id,
 * UserId, MerchantId and mobile number. Exceptions are logged and swallowed, not rethrown, and
 * each method opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraviVex.Models;
using DraviVex.Entities;
using DraviVex.Utility;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Configuration;
using MessageLog = DraviVex.Utility.IxdaRaStructureAndEnum.MessageLog;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        /// <summary>
        /// To get a merchant information
        /// <para>UserId,isSubUser</para>
        /// </summary>
        public IxdaraMerchantInfo GetMerchantDetails(int userId, bool isSubUser)
        {
            // Starts as an empty instance so the caller gets an object if the query throws before
            // the assignment below; when the procedure returns no row, FirstOrDefault replaces it
            // with null instead.
            IxdaraMerchantInfo response = new IxdaraMerchantInfo();
            // BucketPath is the prefix of every image URL built below; when the setting is absent
            // it is null, and string concatenation treats it as empty.
            string bucketPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
            string bucketName = System.Configuration.ConfigurationManager.AppSettings["BucketName"];
            // The logo folder is keyed by user id, while the gift-card folder is keyed by
            // MerchantId.
            string subDirectory = "/Logo";
            string subDirectory1 = "/GiftCard";
            try
            {
                // The entry and exit log lines carry the same arguments so one call can be paired
                // in the log.
                IxdaRaErrorLogging.LogInfo("Entered into GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());

                using (IxdaRaEntities context = new IxdaRaEntities())
                {
                    // Only the first row of the procedure result is mapped; any further rows are
                    // ignored.
                    response = context.usp_MobileMerchantInfoByUserId(userId, isSubUser).Select(x => new IxdaraMerchantInfo
                    {
                        UserId = x.UserId,
                        Mstreet = x.MStreet == null ? string.Empty : x.MStreet,
                        Address = x.Address == null ? string.Empty : x.Address,
                        FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                        LastName = x.LastName == null ? string.Empty : x.LastName,
                        MerchantName = x.MerchantName == null ? string.Empty : x.MerchantName,
                        MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                        Parent_MerchantId = x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId,
                        IsSubuser = Convert.ToBoolean(x.IsSubuser),
                        CountryCode = x.UpdatedCountryCode==null?string.Empty : x.UpdatedCountryCode,
                        TerminalId = x.TerminalId == null ? string.Empty : x.TerminalId,
                        EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                        MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                        PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                        Parent_UserId = x.Parent_UserId,

                        BackgroundImagePath = bucketPath + x.MerchantId + subDirectory1 + "/" + (!string.IsNullOrEmpty(x.BackgroundImagePath) ? x.BackgroundImagePath : string.Empty),
                        LogoImagePath = x.IsSubuser == 0 ? (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty) : (!string.IsNullOrEmpty(x.LogoImagePath) ? bucketPath + x.Parent_UserId.ToString() + subDirectory + "/" + x.LogoImagePath : string.Empty),
                        MerchantZipCode = x.MerchantZipCode == null ? string.Empty : x.MerchantZipCode,
                        MerchantTimeZone = x.MerchantTimeZone ?? "",
                        MerchantCategoryCode = x.MerchantCategoryCode
                    }).FirstOrDefault();


                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the method goes on to the exit log and
                // returns whatever response holds at that moment.
                IxdaRaErrorLogging.LogError(ex);
            }

            // Written on both the success and the failure path.
            IxdaRaErrorLogging.LogInfo("Exit from GetMerchantDetails: UserId: " + userId.ToString() + ", isSubuser:" + isSubUser.ToString());
            // May be null (no matching row), a fully mapped object, or the empty initial instance
            // when the query threw.
            return response;
        }

        /// <summary>
        /// To get a complete detail of an invoice
        /// <para>invoice number,Type</para>
        /// </summary>
        public IxdaRaInvoiceResponse IxdaRaGetInvoiceDetail(string invoiceNumber, string Type)
        {
            // Stays empty and is passed as the second argument to every GetResourceValue call in
            // this method.
            string response = string.Empty;
            IxdaRaInvoiceResponse invoiceDetails = new IxdaRaInvoiceResponse();
            IxdaRaTransactionResponseModel transactionDetails = new IxdaRaTransactionResponseModel();
            // Type is passed unchanged to every procedure call below, so each lookup for the
            // invoice uses the same industry type.
            IxdaRaErrorLogging.LogInfo("IxdaRa Get InvoiceDetail Request :: Invoice Number = " + invoiceNumber + ", Industry Type" + Type);
            // Gives ResponseData a default value before the query, so the response still holds it
            // if the database call throws.
            invoiceDetails.ResponseData = this.RemoveNullValuesFromInvoiceDetails();
            try
            {
                using (IxdaRaEntities context = new IxdaRaEntities())
                {
                    // ToList runs the procedure at once, so the list can be read twice: once for
                    // the invoice fields and again for the customer fields further down.
                    var responselist = context.USP_GetInvoiceDetailsById(invoiceNumber, Type).ToList();
                    if (!Object.Equals(responselist, null))
                    {
                        // Each amount is rounded to two decimals through a string round-trip, for
                        // example 19.999 becomes "20.00" and then 20.0. PaymentStatus is worked
                        // out in this order: an exact "Due" whose due date is before today becomes
                        // Overdue; otherwise "void", "success" and "failed" match regardless of
                        // case and become Void, Paid and Failed; anything else becomes Due. For
                        // example, "SUCCESS" maps to Paid. CardNumber keeps only the last four
                        // characters, so "4111111111111111" becomes "1111", and only when both
                        // CardNumber and PaymentMode are non-empty.
                        invoiceDetails.ResponseData = responselist.Select(objInvoiceDetail => new IxdaRaInvoiceInfoResponse
                        {
                            Id = objInvoiceDetail.Id,
                            InvoiceNumber = objInvoiceDetail.InvoiceNumber == null ? string.Empty : objInvoiceDetail.InvoiceNumber,
                            MerchantId = objInvoiceDetail.MerchantId == null ? string.Empty : objInvoiceDetail.MerchantId,
                            SubTotalAmount = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.SubTotalAmount)),
                            TaxAmount = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.TaxAmount)),
                            TaxPercentage = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.TaxPercentage)),
                            TotalAmount = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.TotalAmount)),
                            TipAmount = objInvoiceDetail.TipAmount == null ? 0.00 : objInvoiceDetail.TipAmount,
                            IssueDate = Convert.ToString(objInvoiceDetail.IssueDate),
                            DueDate = Convert.ToString(objInvoiceDetail.DueDate),
                            PaymentStatus = objInvoiceDetail.PaymentStatus == MessageLog.Due.ToString() && objInvoiceDetail.DueDate.Value.Date < System.DateTime.Now.Date ? MessageLog.Overdue.ToString() : (objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Void.ToString().ToLower()) ? (MessageLog.Void.ToString()) : objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Success.ToString().ToLower()) ? (MessageLog.Paid.ToString()) : (objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Failed.ToString().ToLower()) ? (MessageLog.Failed.ToString()) : (MessageLog.Due.ToString()))),
                            Language = objInvoiceDetail.M_Language == null ? string.Empty : objInvoiceDetail.M_Language,
                            TenderType = objInvoiceDetail.TenderType == null ? string.Empty : objInvoiceDetail.TenderType,
                            SendVia = objInvoiceDetail.SendVia == null ? string.Empty : objInvoiceDetail.SendVia,
                            Latitude = objInvoiceDetail.Latitude == null ? string.Empty : objInvoiceDetail.Latitude,
                            Longitude = objInvoiceDetail.Longitude == null ? string.Empty : objInvoiceDetail.Longitude,
                            ReceiptNumber = objInvoiceDetail.RecieptNumber == null ? string.Empty : objInvoiceDetail.RecieptNumber,
                            RefundedItemId = objInvoiceDetail.RefundedItemId == null ? string.Empty : objInvoiceDetail.RefundedItemId,
                            Parent_InvoiceNumber = objInvoiceDetail.Parent_InvoiceNumber == null ? string.Empty : objInvoiceDetail.Parent_InvoiceNumber,
                            Reason = string.IsNullOrEmpty(objInvoiceDetail.Reason) ? string.Empty : objInvoiceDetail.Reason,
                            IsRecurringPayment = objInvoiceDetail.IsRecurringPayment,
                            PaymentMode = objInvoiceDetail.PaymentMode == null ? string.Empty : objInvoiceDetail.PaymentMode,
                            AmountChanges = objInvoiceDetail.AmountChanges == null ? 0.00 : objInvoiceDetail.AmountChanges,
                            AmountTender = objInvoiceDetail.AmountTender == null ? 0.00 : objInvoiceDetail.AmountTender,
                            CardNumber = string.IsNullOrEmpty(objInvoiceDetail.CardNumber) ? string.Empty : string.IsNullOrEmpty(objInvoiceDetail.PaymentMode) ? string.Empty : objInvoiceDetail.CardNumber.Substring((objInvoiceDetail.CardNumber.Length - 4)),
                            IsIxdaraInvoice = objInvoiceDetail.IsIxdaraInvoice == null ? false : (objInvoiceDetail.IsIxdaraInvoice == true ? true : false),
                            CompanyName = objInvoiceDetail.CompanyName == null ? string.Empty : objInvoiceDetail.CompanyName,
                            CountryCode = objInvoiceDetail.CountryCode == null ? string.Empty : objInvoiceDetail.CountryCode,
                            CustomerEmailId = objInvoiceDetail.CustomerEmailId == null ? string.Empty : objInvoiceDetail.CustomerEmailId,
                            CustomerFirstName = objInvoiceDetail.CustomerFirstName == null ? string.Empty : objInvoiceDetail.CustomerFirstName,
                            CustomerLastName = objInvoiceDetail.CustomerLastName == null ? string.Empty : objInvoiceDetail.CustomerLastName,
                            MobileNumber = objInvoiceDetail.CustomerMobileNumber == null ? string.Empty : objInvoiceDetail.CustomerMobileNumber,
                            UserId = objInvoiceDetail.UserId == null ? 0 : objInvoiceDetail.UserId,
                            IsSubUser = objInvoiceDetail.IsSubUser == null ? false : objInvoiceDetail.IsSubUser,
                            ImagePath = string.IsNullOrEmpty(objInvoiceDetail.ImagePath) ? string.Empty : objInvoiceDetail.ImagePath,
                            CreatedBy = string.IsNullOrEmpty(objInvoiceDetail.CreatedBy) ? string.Empty : objInvoiceDetail.CreatedBy,
                            Discount = objInvoiceDetail.Discount == null ? Convert.ToDouble(0.00) : Convert.ToDouble(objInvoiceDetail.Discount),
                        }).FirstOrDefault();

                        // The discount is looked up by the invoice's database Id, not its number;
                        // GetInvoiceOrderDiscount returns null when the invoice has no discount
                        // row.
                        invoiceDetails.ResponseData.InvoiceCashDiscountResponse = GetInvoiceOrderDiscount(invoiceDetails.ResponseData.Id);
                        // The transaction lookup uses the mapped InvoiceNumber, with null already
                        // replaced by an empty string.
                        transactionDetails = GetTransactionDetail(invoiceDetails.ResponseData.InvoiceNumber, Type);
                        invoiceDetails.TransactionResponseModel = transactionDetails;

                        if (!Object.Equals(invoiceDetails.ResponseData, null))
                        {
                            IxdaRaErrorLogging.LogInfo("Response Data available :");
                            // Id of the first row, the same row the invoice fields were mapped
                            // from; the items and payment-method lookups use it.
                            var invoiceId = responselist.FirstOrDefault().Id;
                            // Repeats the customer name, email and mobile from the first row as a
                            // nested object.
                            invoiceDetails.ResponseData.CustomerInfo = responselist.Select(objData => new DraviVex.Models.ixdaRaCustomerInformation
                            {

                                FirstName = objData.CustomerFirstName == null ? string.Empty : objData.CustomerFirstName,
                                LastName = objData.CustomerLastName == null ? string.Empty : objData.CustomerLastName,
                                EmailId = objData.CustomerEmailId == null ? string.Empty : objData.CustomerEmailId,
                                MobileNumber = objData.CustomerMobileNumber == null ? string.Empty : objData.CustomerMobileNumber,
                            }).FirstOrDefault();

                            // ImagePath is prefixed with iosImageURL only when it is non-empty, so
                            // a missing image stays an empty string and never becomes a bare
                            // prefix.
                            invoiceDetails.ResponseData.Items = context.usp_IxdaRaGetMobileItemDetailsOnInvoiceId(invoiceId, Type).Select(x => new DraviVex.Models.IxdaRaItem
                            {
                                Amount = x.Amount == null ? 0.00 : x.Amount,
                                Quantity = x.Quantity == null ? 0 : x.Quantity,
                                ItemName = x.ItemName == null ? string.Empty : x.ItemName,
                                ItemTaxAmount = x.ItemTaxAmount == 0 ? 0 : x.ItemTaxAmount,
                                ImagePath = string.IsNullOrEmpty(x.ImagePath) ? string.Empty : iosImageURL + x.ImagePath,
                                TaxName = x.TaxName == null ? string.Empty : x.TaxName,
                                TaxValue = x.TaxValue == 0.00 ? 0.00 : x.TaxValue,
                            }).ToList();

                            // Only the first row is used. When the procedure returns none, the
                            // seven payment flags keep whatever values ResponseData was created
                            // with.
                            var AllowedPaymentMethod = context.usp_IxdaRaGetAllowedPaymentMethod(invoiceId, Type).FirstOrDefault();
                            if (!Object.Equals(AllowedPaymentMethod, null))
                            {
                                invoiceDetails.ResponseData.IsACH = AllowedPaymentMethod.IsACH;
                                invoiceDetails.ResponseData.IsCardTransaction = AllowedPaymentMethod.IsCardTransaction;
                                invoiceDetails.ResponseData.IsApplePay = AllowedPaymentMethod.IsApplePay;
                                invoiceDetails.ResponseData.IsGooglePay = AllowedPaymentMethod.IsGooglePay;
                                invoiceDetails.ResponseData.IsSamsungPay = AllowedPaymentMethod.IsSamsungPay;
                                invoiceDetails.ResponseData.IsWalletPay = AllowedPaymentMethod.IsWalletPay;
                                invoiceDetails.ResponseData.IsGiftCardPay = AllowedPaymentMethod.IsGiftCardPay;
                            }
                            // The merchant is looked up by the invoice's UserId, which the mapping
                            // above set to 0 when it was null.
                            invoiceDetails.ResponseData.MerchantInfo = context.USP_IxdaRaGetMerchantInfo(invoiceDetails.ResponseData.UserId, Type).Select(x => new DraviVex.Models.IxdaraMerchantInfo
                            {
                                UserId = x.UserId,
                                FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                LastName = x.LastName == null ? string.Empty : x.LastName,
                                MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                Address = x.Address == null ? string.Empty : x.Address,
                                EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                IsSubuser = Convert.ToBoolean(x.IsSubuser),
                                MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                                TerminalId = x.TerminalId == null ? string.Empty : x.TerminalId,
                                MerchantName = x.MerchantName == null ? string.Empty : x.MerchantName,
                                Parent_UserId = x.Parent_UserId,
                                IsBelviriaGo = x.IsBelviriaGo == null ? false : x.IsBelviriaGo,
                                LogoImagePath = string.IsNullOrEmpty(x.LogoImagePath) ? string.Empty : iosImageURL + x.LogoImagePath,
                                MccCode =x.MCCCode
                            }).FirstOrDefault();

                            // Cards on file are matched on both the invoice's MerchantId and the
                            // customer's mobile number; Distinct removes duplicate rows before
                            // they are mapped.
                            var AvailableCardOnFileDetail = context.CardONFileInfo.Where(x => x.MerchantId == invoiceDetails.ResponseData.MerchantId && x.MobileNumber == invoiceDetails.ResponseData.MobileNumber).Distinct().ToList();
                            List<CardOnFileDetails> COFDetails = new List<CardOnFileDetails>();
                            CardOnFileDetails card;
                            foreach (var objCOF in AvailableCardOnFileDetail)
                            {
                                card = new CardOnFileDetails();
                                card.CofId = objCOF.COFId;
                                card.UserId = objCOF.UserId;
                                card.MerchantId = objCOF.MerchantId;
                                card.PostalCode = objCOF.PostalCode;
                                // Only the first seven characters of the decrypted primary account
                                // number are returned, never the full value.
                                card.PrimaryAccountNumber = EncryptManager.Decrypt(objCOF.PrimaryAccountNumber).Substring(0, 7);
                                card.CardNumber = objCOF.CardNumber;
                                COFDetails.Add(card);
                            }
                            // Set even when no card matches, so the caller receives an empty list.
                            invoiceDetails.CardOnFileDetails = COFDetails.ToList();
                            IxdaRaErrorLogging.LogInfo("GetInvoiceDetails Method Merchant Id:" + invoiceDetails.ResponseData.MerchantId);

                            // Logs the merchant info serialized as JSON; a null MerchantInfo
                            // serializes as null.
                            IxdaRaErrorLogging.LogInfo("GetInvoiceDetails Method Merchant Info Response usp_GetMerchantInfo procedure called : " + new JavaScriptSerializer().Serialize(invoiceDetails.ResponseData.MerchantInfo));
                        }
                        else
                        {
                            // No invoice row was mapped: Status, StatusCode and Message are set to
                            // the failure and "DataNotFound" resources.
                            invoiceDetails.Status = IxdaraGenericHandler.GetResourceValue("Failed", response);
                            invoiceDetails.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                            invoiceDetails.Message = IxdaraGenericHandler.GetResourceValue("DataNotFound", response);
                        }
                    }
                    else
                    {
                        // Same failure values as the inner branch, for the case where the result
                        // list itself is null.
                        invoiceDetails.Status = IxdaraGenericHandler.GetResourceValue("Failed", response);
                        invoiceDetails.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                        invoiceDetails.Message = IxdaraGenericHandler.GetResourceValue("DataNotFound", response);
                    }
                }
                // Logs the whole response as JSON, including the shortened card data and the
                // transaction model, on both the found and not-found paths.
                IxdaRaErrorLogging.LogInfo("Get Invoice Detail Response : " + new JavaScriptSerializer().Serialize(invoiceDetails));
            }
            catch (Exception ex)
            {
                // Any exception in the lookup chain lands here, so invoiceDetails can hold fields
                // filled before the throw together with the failure status.
                invoiceDetails.Status = IxdaraGenericHandler.GetResourceValue("Failed", response);
                invoiceDetails.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                invoiceDetails.Message = IxdaraGenericHandler.GetResourceValue("DataNotFound", response);
                // The exception is logged after the failure fields are set and is not rethrown.
                IxdaRaErrorLogging.LogError(ex);
            }

            // Status fields are set only on the failure paths; the success path leaves them as
            // they were at construction.
            return invoiceDetails;
        }


        /// <summary>
        /// Reads the discount row for one invoice from MobileOrderDiscount and copies its id,
        /// discount, price and dollarOrPercent into a new model.
        /// </summary>
        private InvoiceOrderDiscount GetInvoiceOrderDiscount(int InvoiceId)
        {
            // Returned as it is if the query throws; when no row matches, FirstOrDefault replaces
            // it with null.
            InvoiceOrderDiscount orderDiscount = new InvoiceOrderDiscount();
            try
            {
                using (IxdaRaEntities context = new IxdaRaEntities())
                {
                    // The query is deferred and only runs on the database at the FirstOrDefault
                    // call below, inside the using block.
                    var responselist = context.MobileOrderDiscount.Where(OrderDiscount => OrderDiscount.InvoiceId == InvoiceId).OrderByDescending(OrderDiscount => OrderDiscount.InvoiceId);
                    // When several rows exist for the invoice, only the first one returned is
                    // mapped.
                    orderDiscount = responselist.Select(objInvoiceDetail => new InvoiceOrderDiscount
                    {
                        ID = objInvoiceDetail.ID,
                        InvoiceId = objInvoiceDetail.InvoiceId,
                        Discount = objInvoiceDetail.Discount,
                        Price = objInvoiceDetail.Price,
                        dollarOrPercent = objInvoiceDetail.dollarOrPercent,
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the invoice response still comes back without a
                // discount.
                IxdaRaErrorLogging.LogError(ex);
            }

            // Null, an empty instance or the mapped row, depending on the path taken above.
            return orderDiscount;
        }
    }
}

/*
 * Builds and sends the customer notification for one invoice. GenerateResponse reloads the stored
 * invoice by number and copies its flags and amounts onto the caller's InvoiceDetails. For due,
 * success or authorized payments it recomputes the taxes, then gathers merchant info, line items,
 * transaction detail and trace data through stored procedures. It fills an email request whose
 * body comes from PopulateMailerBody for receipts and voids, or from InvoiceCopy for new invoices,
 * which fills an HTML template file. It then calls SendEmailandMessage once or twice, depending on
 * payment status. AchUser is a separate single-value lookup.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TwilioMessageServices.Model;
using DraviVex.Entities;
using DraviVex.Models;
using System.Web;
using DraviVex.Utility;
using System.IO;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        /// <summary>
        /// Returns the first value from USP_GetAchUser for the user, converted to int; an empty
        /// result gives FirstOrDefault's default, which Convert.ToInt32 turns into 0.
        /// </summary>
        public int AchUser(int Userid)
        {
            int flag = 0;
            using (var cnn = new IxdaRaEntities())
            {
                flag = Convert.ToInt32(cnn.USP_GetAchUser(Userid).FirstOrDefault());
            }
            return flag;
        }
        /// <summary>
        /// Mutates invoiceDetail as it goes: flags, amounts, Traceid, Controlid,
        /// CustomerMobileNumber and CustomerEmailId can all be overwritten. StrType is passed to
        /// every stored procedure as the industry type. isReceipt takes precedence over isVoid when
        /// choosing the mail body. The result is the last SendEmailandMessage response, or an empty
        /// response when nothing is sent.
        /// </summary>
        public IxdaRaCashReceiptResponse GenerateResponse(InvoiceDetails invoiceDetail, bool isReceipt, string language, bool isVoid, int User, string StrType)
        {
            IxdaRaCashReceiptResponse response = new IxdaRaCashReceiptResponse();
            IxdaRaCashReceiptResponseData items = new IxdaRaCashReceiptResponseData();
            IxdaRaInvoiceResponse invoiceResponse = new IxdaRaInvoiceResponse();
            IxdaRaTransactionResponseModel objTransaction = new IxdaRaTransactionResponseModel();
            List<IxdaRaItem> ObjIxdaRaItemList = new List<IxdaRaItem>();
            MessageDetailsrequest msgReq = new MessageDetailsrequest();
            IxdaraMerchantInfo objmerchantInfo = new IxdaraMerchantInfo();

            // Base64 of the UTF-8 invoice number, used as the URL suffix for the invoice link;
            // e.g. "INV1" becomes "SU5WMQ==".
            string InvoiceUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));

            string finalurl = string.Empty;
            string finalInvoiceUrl = string.Empty;
            string message = string.Empty;
            string logoImagePath = string.Empty;
            // Subject, body and recipients of this request are filled in by the branches below.
            IxdaRaEmailRequest mailreq = SetEmailConfiguration();
            // Stays a default UserTax when the status is none of due, success or authorized, and
            // is still passed to the template builders.
            UserTax objUserTax = new UserTax();

            using (var cnn = new IxdaRaEntities())
            {
                // The invoice must exist in the table; the property reads below assume a row was
                // found, and its stored values replace whatever the caller set.
                var Invoice = cnn.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber).FirstOrDefault();
                // Convert.ToBoolean maps a null stored flag to false.
                invoiceDetail.IsRetail = Convert.ToBoolean(Invoice.IsRetail);
                invoiceDetail.IsEmvTalriVik = Invoice.IsEmvTalriVik;
                invoiceDetail.IsAllied = Invoice.IsAllied;
                invoiceDetail.IsSale = Invoice.IsSale;
                invoiceDetail.SubTotalAmount = Invoice.SubTotalAmount;
                invoiceDetail.TaxAmount = Invoice.TaxAmount;
                invoiceDetail.TotalAmount = Invoice.TotalAmount;
                string isRetailOrRest = string.Empty;


                // A ticket-only flag always wins over the retail flag, so such an invoice is
                // classified as TalriVik and not Retail.
                if (invoiceDetail.IsEmvTalriVik == true) 
                {
                    invoiceDetail.IsRetail = false;
                }


                // PaymentStatus must be non-null; it is lowercased here so "Due" and "DUE" also
                // match.
                if (invoiceDetail.PaymentStatus.ToLower() == "due")
                {
                    UserTax uTax = new UserTax();
                    if (Convert.ToBoolean(invoiceDetail.IsRetail))
                        isRetailOrRest = "Retail";
                    else if (Convert.ToBoolean(invoiceDetail.IsEmvTalriVik))
                        isRetailOrRest = "TalriVik";
                    else
                        isRetailOrRest = "Restaurant";

                    // In the due path the tax settings are read straight from the User row,
                    // without the industry-type lookup used for paid invoices.
                    var userDetail = cnn.User.Where(x => x.UserId == invoiceDetail.UserId).FirstOrDefault();
                    uTax.IsTaxesEnables = Convert.ToInt32(userDetail.IsTaxesEnables);
                    uTax.IsTaxAutoCalculate = Convert.ToInt32(userDetail.IsTaxAutoCalculate);
                    uTax.MunicipalTax = userDetail.MunicipalTaxs;
                    uTax.SaleTax = userDetail.SaleTax;
                    uTax.ReducedStateTax = userDetail.ReducedStateTax;
                    uTax.IsReducedStateTax = Convert.ToInt32(userDetail.IsReducedStateTax);

                    if (Convert.ToBoolean(invoiceDetail.IsRetail) || Convert.ToBoolean(invoiceDetail.IsEmvTalriVik))
                    {
                        if (Convert.ToBoolean(invoiceDetail.IsEmvTalriVik))
                        {
                            // The reduced state tax is forced to zero for this invoice type
                            // whatever the settings say.
                            objUserTax = CalculateTaxAmount(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount));
                            objUserTax.ReducedStateTaxAmount = 0;

                            // When taxes are nonzero but the computed total equals the subtotal,
                            // the stored TotalAmount is treated as tax-inclusive and the subtotal
                            // is rebuilt from it; e.g. TotalAmount 10.00 with municipal 0.10 and
                            // state 0.90 gives SubTotalAmount 9.00.
                            if ((objUserTax.MuncipalTaxAmount != 0 || objUserTax.StateTaxAmount != 0) && Convert.ToDecimal(invoiceDetail.SubTotalAmount) == objUserTax.TotalAmount)
                            {
                                invoiceDetail.SubTotalAmount = Convert.ToDouble((Convert.ToDecimal(invoiceDetail.TotalAmount)) - objUserTax.MuncipalTaxAmount - objUserTax.StateTaxAmount - objUserTax.ReducedStateTaxAmount);

                            }

                            else
                            {
                                // Otherwise taxes are added on top; e.g. subtotal 9.00 plus 0.10
                                // and 0.90 gives 10.00. Only objUserTax.TotalAmount changes here,
                                // not invoiceDetail.TotalAmount.
                                objUserTax.TotalAmount = Convert.ToDecimal(invoiceDetail.SubTotalAmount) + objUserTax.MuncipalTaxAmount + objUserTax.StateTaxAmount + objUserTax.ReducedStateTaxAmount;
                            }
                        }
                        else if (Convert.ToBoolean(invoiceDetail.IsRetail))
                        {
                            objUserTax = CalculateTaxAmountForRetail(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount), Convert.ToDecimal(invoiceDetail.FoodTransactionAmount));
                            objUserTax = CalculateTaxAmount(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount));

                            // The computed amounts are copied back as doubles so the templates and
                            // sender see the recalculated figures.
                            invoiceDetail.TotalAmount = Convert.ToDouble(objUserTax.TotalAmount);
                            invoiceDetail.ReducedStateTax = Convert.ToDouble(objUserTax.ReducedStateTaxAmount);
                            invoiceDetail.MunicipalTax = Convert.ToDouble(objUserTax.MuncipalTaxAmount);
                            invoiceDetail.StateTax = Convert.ToDouble(objUserTax.StateTaxAmount);
                        }
                    }
                    else
                    {
                        // Restaurant invoices pass FoodTransactionAmount along with the subtotal,
                        // so food can be taxed separately from the rest.
                        objUserTax = CalculateTaxAmountForRetail(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount), Convert.ToDecimal(invoiceDetail.FoodTransactionAmount));
                        invoiceDetail.TotalAmount = Convert.ToDouble(objUserTax.TotalAmount);
                        invoiceDetail.ReducedStateTax = Convert.ToDouble(objUserTax.ReducedStateTaxAmount);
                        invoiceDetail.MunicipalTax = Convert.ToDouble(objUserTax.MuncipalTaxAmount);
                        invoiceDetail.StateTax = Convert.ToDouble(objUserTax.StateTaxAmount);
                    }
                }

                // Paid invoices get the same tax treatment, but the tax settings come from a
                // lookup keyed by industry type.
                if (invoiceDetail.PaymentStatus.ToLower() == "success" || invoiceDetail.PaymentStatus.ToLower() == "authorized")
                {
                    UserTax uTax = new UserTax();


                    if (invoiceDetail.IsEmvTalriVik == true)
                    {
                        invoiceDetail.IsRetail = false;
                    }


                    if (Convert.ToBoolean(invoiceDetail.IsRetail))
                        isRetailOrRest = "Retail";
                    else if (Convert.ToBoolean(invoiceDetail.IsEmvTalriVik))
                        isRetailOrRest = "TalriVik";
                    else
                        isRetailOrRest = "Restaurant";

                    // The industry string chosen just above selects the settings row; a matching
                    // row is required, since its fields are read without a null check.
                    var userDetail = cnn.USP_GetUserDetailsByUseridAndIndustryType(invoiceDetail.UserId, true, isRetailOrRest).FirstOrDefault();
                    uTax.IsTaxesEnables = Convert.ToInt32(userDetail.IsTaxesEnables);
                    uTax.IsTaxAutoCalculate = Convert.ToInt32(userDetail.IsTaxAutoCalculate);
                    uTax.MunicipalTax = userDetail.MunicipalTaxs;
                    uTax.SaleTax = userDetail.SaleTax;
                    uTax.ReducedStateTax = userDetail.ReducedStateTax;
                    uTax.IsReducedStateTax = Convert.ToInt32(userDetail.IsReducedStateTax);

                    // Unlike the due path, Retail and TalriVik share one calculation here, so
                    // retail does not pass FoodTransactionAmount.
                    if (Convert.ToBoolean(invoiceDetail.IsRetail) || Convert.ToBoolean(invoiceDetail.IsEmvTalriVik))
                    {
                        objUserTax = CalculateTaxAmount(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount));
                        objUserTax.ReducedStateTaxAmount = 0;
                        uTax.ReducedStateTaxAmount = 0;

                        if ((objUserTax.MuncipalTaxAmount != 0 || objUserTax.StateTaxAmount != 0) && Convert.ToDecimal(invoiceDetail.SubTotalAmount) == objUserTax.TotalAmount)
                        {
                            invoiceDetail.SubTotalAmount = Convert.ToDouble((Convert.ToDecimal(invoiceDetail.TotalAmount)) - objUserTax.MuncipalTaxAmount - objUserTax.StateTaxAmount - objUserTax.ReducedStateTaxAmount);

                        }

                        else
                        {
                            objUserTax.TotalAmount = Convert.ToDecimal(invoiceDetail.SubTotalAmount) + objUserTax.MuncipalTaxAmount + objUserTax.StateTaxAmount + objUserTax.ReducedStateTaxAmount;
                        }
                    }
                    else
                    {
                        objUserTax = CalculateTaxAmountForRetail(uTax, Convert.ToDecimal(invoiceDetail.SubTotalAmount), Convert.ToDecimal(invoiceDetail.FoodTransactionAmount));
                        // Same copy-back as in the due path, so the restaurant email shows the
                        // recalculated total and taxes.
                        invoiceDetail.TotalAmount = Convert.ToDouble(objUserTax.TotalAmount);
                        invoiceDetail.ReducedStateTax = Convert.ToDouble(objUserTax.ReducedStateTaxAmount);
                        invoiceDetail.MunicipalTax = Convert.ToDouble(objUserTax.MuncipalTaxAmount);
                        invoiceDetail.StateTax = Convert.ToDouble(objUserTax.StateTaxAmount);
                    }
                }

                // At least one row is required; its first row's Id keys the item lookup further
                // down.
                var Result = cnn.USP_GetInvoiceDetailsById(invoiceDetail.InvoiceNumber, StrType).ToList();

                //GetMerchantInfo
                var result = cnn.USP_IxdaRaGetMerchantInfo(invoiceDetail.UserId, StrType).FirstOrDefault();
                // Null text fields are replaced by empty strings so later HTML encoding and string
                // joins get "" instead of null.
                objmerchantInfo.UserId = result.UserId;
                objmerchantInfo.FirstName = result.FirstName == null ? string.Empty : result.FirstName;
                objmerchantInfo.LastName = result.LastName == null ? string.Empty : result.LastName;
                objmerchantInfo.MiddleName = result.MiddleName == null ? string.Empty : result.MiddleName;
                objmerchantInfo.Address = result.Address == null ? string.Empty : result.Address;
                objmerchantInfo.EmailId = result.EmailId == null ? string.Empty : result.EmailId;
                objmerchantInfo.PhoneNumber = result.PhoneNumber == null ? string.Empty : result.PhoneNumber;
                objmerchantInfo.IsSubuser = Convert.ToBoolean(result.IsSubuser);
                objmerchantInfo.MerchantId = result.MerchantId == null ? string.Empty : result.MerchantId;
                objmerchantInfo.TerminalId = result.TerminalId == null ? string.Empty : result.TerminalId;
                objmerchantInfo.MerchantName = result.MerchantName == null ? string.Empty : result.MerchantName;
                objmerchantInfo.Parent_UserId = result.Parent_UserId;
                // A null IsBelviriaGo counts as false.
                objmerchantInfo.IsBelviriaGo = result.IsBelviriaGo == null ? false : result.IsBelviriaGo;
                // The logo path is copied unchanged and may be null.
                objmerchantInfo.LogoImagePath = result.LogoImagePath;

                var Id = Result.FirstOrDefault().Id;
                var result1 = cnn.usp_IxdaRaGetMobileItemDetailsOnInvoiceId(Convert.ToInt32(Id), StrType).ToList();

                // Null amounts and quantities become 0, a missing item name becomes empty, and a
                // non-empty image path is prefixed with iosImageURL.
                ObjIxdaRaItemList = (from x in cnn.usp_IxdaRaGetMobileItemDetailsOnInvoiceId(Convert.ToInt32(Id), StrType)

                                       select new IxdaRaItem
                                       {
                                           Amount = x.Amount == null ? 0.00 : x.Amount,
                                           Quantity = x.Quantity == null ? 0 : x.Quantity,
                                           ItemName = x.ItemName == null ? string.Empty : x.ItemName,
                                           ItemTaxAmount = x.ItemTaxAmount == 0.00 ? 0.00 : x.ItemTaxAmount,
                                           ImagePath = (string.IsNullOrEmpty(x.ImagePath)) ? string.Empty : iosImageURL + x.ImagePath,

                                       }).ToList();

                // Its TransactionID builds the receipt link suffix below, and the object is handed
                // to PopulateMailerBody.
                objTransaction = GetTransactionDetail(invoiceDetail.InvoiceNumber, StrType);

                var GetUserInfo = cnn.USP_IxdaraGetUserDetail(User, StrType).FirstOrDefault();

                // PaymentMode is read from the stored invoice, not from the caller's copy.
                var infoInv = cnn.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber).FirstOrDefault();
                if (infoInv.PaymentMode != null)
                {
                    // Card payments are matched on three lowercase spellings: "creditcard",
                    // "credit" and "credit card".
                    if (infoInv.PaymentMode.ToLower() == "creditcard" || infoInv.PaymentMode.ToLower() == "credit" || infoInv.PaymentMode.ToLower() == "credit card")
                    {
                        var SysTraceNotracedetail = cnn.USP_IxdaRaGetTraceidandcontroid(invoiceDetail.InvoiceNumber, StrType).FirstOrDefault();
                        // When no trace row exists, Traceid and Controlid keep whatever the caller
                        // supplied.
                        if (!Object.Equals(SysTraceNotracedetail, null))
                        {
                            invoiceDetail.Traceid = SysTraceNotracedetail.SystemTrace.ToString();
                            invoiceDetail.Controlid = SysTraceNotracedetail.IVUNumber;
                        }
                    }
                    else
                    {
                        // Non-card modes clear the trace fields so the templates show nothing for
                        // them.
                        invoiceDetail.Traceid = string.Empty;
                        invoiceDetail.Controlid = string.Empty;

                    }
                }
                else
                {
                    invoiceDetail.Traceid = string.Empty;
                    invoiceDetail.Controlid = string.Empty;
                }

                if (!Object.Equals(GetUserInfo, null))
                {
                    // The logo URL is iosImageURL plus the user's logo path, so an empty logo path
                    // still yields the bare prefix; if no user row is found, logoImagePath stays
                    // empty.
                    logoImagePath = iosImageURL + (!string.IsNullOrEmpty(GetUserInfo.LogoImagePath) ? GetUserInfo.LogoImagePath : string.Empty);
                }

            }

            string logoImagePath2 = string.Empty;
            string InvoiceUrl2 = string.Empty;

            // Exactly one of three bodies is built: receipt (isReceipt), new invoice (neither
            // flag), or void (isVoid without isReceipt).
            if (isReceipt)
            {
                message = IxdaraGenericHandler.GetResourceValue("messageForReceipt", language);

                // Authorized receipts link under the IxdaraReciptUrlTKT base, while all other
                // receipts use IxdaraReciptUrl.
                if (invoiceDetail.PaymentStatus.ToLower() == "authorized")
                {
                    logoImagePath2 = System.Configuration.ConfigurationManager.AppSettings["IxdaraReciptUrlTKT"];
                    // The suffix joins two separately encoded Base64 strings; e.g. TransactionID
                    // 12 gives "MTI=" + "L0NhcmQ=", which is "MTI=L0NhcmQ=".
                    InvoiceUrl2 = (Convert.ToBase64String(Encoding.UTF8.GetBytes(objTransaction.TransactionID.ToString())) + Convert.ToBase64String(Encoding.UTF8.GetBytes("/Card"))).ToString();
                    finalInvoiceUrl = logoImagePath2 + InvoiceUrl2;
                }
                else
                { 
                    logoImagePath2 = System.Configuration.ConfigurationManager.AppSettings["IxdaraReciptUrl"];
                    InvoiceUrl2 = (Convert.ToBase64String(Encoding.UTF8.GetBytes(objTransaction.TransactionID.ToString())) + Convert.ToBase64String(Encoding.UTF8.GetBytes("/Card"))).ToString();
                    finalInvoiceUrl = logoImagePath2 + InvoiceUrl2;
                }



                mailreq.Subject = IxdaraGenericHandler.GetResourceValue("ViewReceiptDetail", language);
                mailreq.ToEmailId = invoiceDetail.CustomerEmailId;
                IxdaRaErrorLogging.LogInfo("EmailId  :" + invoiceDetail.CustomerEmailId);
                IxdaRaErrorLogging.WriteLog("Starting function PopulatemailerBody to create invoice sent to :" + invoiceDetail.CustomerEmailId);
                // Receipts use the mailer body with mode "invoice" and the recalculated taxes in
                // objUserTax.
                string Readfile = PopulateMailerBody(invoiceDetail, objmerchantInfo, ObjIxdaRaItemList, "invoice", objTransaction, objUserTax);
                IxdaRaErrorLogging.LogInfo("EmailId  :" + Readfile);
                 mailreq.Body = Readfile;
            }
            else
                if (!isVoid)
            {
                IxdaRaErrorLogging.LogInfo("ImageLogoPath New" + logoImagePath);
                mailreq.ToEmailId = invoiceDetail.CustomerEmailId;
                if (!string.IsNullOrEmpty(finalurl))
                {
                    mailreq.ToBCCEmailId = finalurl;
                }

                if (invoiceDetail.IsEmvTalriVik == true)
                {
                    invoiceDetail.IsRetail = false;
                }

                message = IxdaraGenericHandler.GetResourceValue("messageForInvoice", language);
                // StrType is compared case-sensitively, so only exactly "Retail" or "TalriVik" use
                // MobileInvoiceURL, and every other value uses the restaurant invoice URL.
                if (StrType == "Retail" || StrType == "TalriVik")
                {
                    IxdaRaErrorLogging.WriteLog("Finding path for invoice copy :");
                    finalInvoiceUrl = System.Configuration.ConfigurationManager.AppSettings["MobileInvoiceURL"];
                    IxdaRaErrorLogging.WriteLog("Path for invoice copy :" + finalInvoiceUrl);
                }
                else
                    finalInvoiceUrl = System.Configuration.ConfigurationManager.AppSettings["VeriforneRestaurant_InvoiceURL"];
                // The link inside the HTML is the chosen base URL plus the Base64 invoice number
                // from the top of the method.
                string filcontent = InvoiceCopy(invoiceDetail, ObjIxdaRaItemList, objmerchantInfo, finalInvoiceUrl + InvoiceUrl, logoImagePath, objUserTax);
                mailreq.Subject = IxdaraGenericHandler.GetResourceValue("InvoiceDetail", language);
                mailreq.Body = filcontent;
            }
            else
            {
                IxdaRaErrorLogging.LogInfo(" is void line Number 444");
                message = IxdaraGenericHandler.GetResourceValue("messageForReceipt", language);
                // Void notices link to the plain receipt base, with no transaction suffix.
                finalInvoiceUrl = System.Configuration.ConfigurationManager.AppSettings["IxdaraReciptUrl"];

                mailreq.Subject = IxdaraGenericHandler.GetResourceValue("ViewReceiptDetail", language);
                mailreq.ToEmailId = invoiceDetail.CustomerEmailId;
                IxdaRaErrorLogging.LogInfo("EmailId  :" + invoiceDetail.CustomerEmailId);
                string readFile = PopulateMailerBody(invoiceDetail, objmerchantInfo, ObjIxdaRaItemList, "invoice", objTransaction, objUserTax);
                IxdaRaErrorLogging.LogInfo("EmailId  :" + readFile);
                mailreq.Body = readFile;
            }
            // Lets the SMS fallback below put the merchant's email into ToEmailId on at most one
            // pass.
            int count = 1;

            string receiptId = string.Empty;

            // Success is matched through the enum name uppercased, so the status check is
            // case-insensitive, as it is for "AUTHORIZED".
            if (invoiceDetail.PaymentStatus.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.Success.ToString().ToUpper()) || invoiceDetail.PaymentStatus.ToUpper().Equals("AUTHORIZED"))
            {
                // Two sends happen, first to the customer's mobile and then to the merchant's
                // phone. CustomerMobileNumber is overwritten on each pass, so it holds the
                // merchant phone afterwards.
                List<string> phoneNames = new List<string>();
                phoneNames.Add(invoiceDetail.CustomerMobileNumber);
                phoneNames.Add(objmerchantInfo.PhoneNumber);
                foreach (var phoneName in phoneNames)
                {
                    receiptId = string.Empty;
                    invoiceDetail.CustomerMobileNumber = phoneName;
                    if (!string.IsNullOrEmpty(mailreq.ToEmailId))
                    {
                        receiptId = receiptId + "," + objmerchantInfo.EmailId;
                        invoiceDetail.CustomerEmailId += receiptId;
                        mailreq.ToEmailId += receiptId;
                    }
                    else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.sms.ToString().ToUpper()))
                    {
                        if (count==1)
                        {
                            mailreq.ToEmailId = objmerchantInfo.EmailId;
                            count++;
                        }
                    } 
                    // The response is overwritten on each pass, so the merchant-phone send is the
                    // one returned.
                    response = SendEmailandMessage(invoiceDetail, message, finalInvoiceUrl, mailreq, InvoiceUrl, language, User);
                    // Clearing both fields stops addresses from piling up, so the second pass
                    // starts with no email recipient.
                    invoiceDetail.CustomerEmailId = "";
                    mailreq.ToEmailId = "";
                }
            }

            else
            {
                // Void and due invoices are sent once; any other status sends nothing and returns
                // the empty response created at the start.
                if (isVoid)
                {
                    response = SendEmailandMessage(invoiceDetail, message, finalInvoiceUrl, mailreq, InvoiceUrl, language,User);
                }

                else if (invoiceDetail.PaymentStatus.ToLower() == "due")
                {
                    response = SendEmailandMessage(invoiceDetail, message, finalInvoiceUrl, mailreq, InvoiceUrl, language, User);
                }
            }


            return response;

        }
        /// <summary>
        /// Returns the new-invoice email HTML. It reads the template from AlliedMailerpagePath for
        /// Allied invoices, otherwise from IxdaRaMailerpagePath, and replaces bracketed markers.
        /// Text values are HTML-encoded, and money fields are either fixed to two decimals or
        /// converted with default formatting.
        /// </summary>
        private string InvoiceCopy(InvoiceDetails invoiceDetail, List<IxdaRaItem> ObjIxdaRaItemList, IxdaraMerchantInfo objmerchantInfo, string InvoiceUrl, string logoImagePath, UserTax userTax)
        {

            string filePath = System.Configuration.ConfigurationManager.AppSettings["IxdaRaMailerpagePath"];
            string filePathAllied = System.Configuration.ConfigurationManager.AppSettings["AlliedMailerpagePath"];
            StreamReader sr = new StreamReader(filePath);
            string strba;
            if (invoiceDetail.IsAllied == true)
            {
                sr = new StreamReader(filePathAllied);
            }
            else
            {
                sr = new StreamReader(filePath);
            }
            // The whole template is loaded into memory before the markers are replaced.
            strba = sr.ReadToEnd();
            sr.Close();
            strba = strba.Replace("[MerchantName]", HttpUtility.HtmlEncode(Convert.ToString(objmerchantInfo.MerchantName)));
            // Two-decimal fixed format; e.g. 10.5 becomes "10.50". Amount and TotalDue use the
            // recalculated userTax total, not invoiceDetail.TotalAmount.
            strba = strba.Replace("[Amount]", string.Format("{0:0.00}", userTax.TotalAmount));
            // The text is the status, then " On ", then the due date with its full month name,
            // two-digit day and four-digit year, HTML-encoded as one string.
            strba = strba.Replace("[Date]", HttpUtility.HtmlEncode(invoiceDetail.PaymentStatus + " On " + string.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(invoiceDetail.DueDate))));
            strba = strba.Replace("[CompanyName]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CompanyName)));
            strba = strba.Replace("[InvoiceNumber]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.InvoiceNumber)));
            strba = strba.Replace("[BillDate]", string.Format("{0:MMMM dd, yyyy}", Convert.ToDateTime(invoiceDetail.DueDate)));
            strba = strba.Replace("[CumtomerName]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName)));
            // The link marker and the display marker both get the same encoded address.
            strba = strba.Replace("[CustomerEmailLink]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
            strba = strba.Replace("[CustomerEmail]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerEmailId)));
            strba = strba.Replace("[CustomerMobileNumber]", HttpUtility.HtmlEncode(Convert.ToString(invoiceDetail.CustomerMobileNumber)));
            // Default double-to-string conversion, culture-dependent and without fixed decimals;
            // e.g. 10.5 gives "10.5", unlike the two-decimal markers.
            strba = strba.Replace("[BilingToAmount]", Convert.ToString(invoiceDetail.TotalAmount));
            strba = strba.Replace("[TotalDue]", string.Format("{0:0.00}", userTax.TotalAmount));
            strba = strba.Replace("[MerchantAddress]", HttpUtility.HtmlEncode(Convert.ToString(objmerchantInfo.Address)));
            strba = strba.Replace("[Merchantmail]", HttpUtility.HtmlEncode(Convert.ToString(objmerchantInfo.EmailId)));
            strba = strba.Replace("[MerchantMobileNumber]", HttpUtility.HtmlEncode(Convert.ToString(objmerchantInfo.PhoneNumber)));
            strba = strba.Replace("[MerchantLogo]", HttpUtility.HtmlEncode(Convert.ToString(logoImagePath)));
            strba = strba.Replace("[InvoiceUrl]", HttpUtility.HtmlEncode(Convert.ToString(InvoiceUrl)));
            // SubTotalAmount may already have been rebuilt from a tax-inclusive total in
            // GenerateResponse.
            strba = strba.Replace("[SubTotal]", string.Format("{0:0.00}", invoiceDetail.SubTotalAmount));
            strba = strba.Replace("[MuncipalTax]", string.Format("{0:0.00}", userTax.MuncipalTaxAmount));
            strba = strba.Replace("[StateTax]", string.Format("{0:0.00}", userTax.StateTaxAmount));
            // The literal &nbsp; is inserted unencoded so it renders as a non-breaking space.
            strba = strba.Replace("[InvoiceType]", "New&nbsp;Invoice");
            // Each pass replaces every remaining [Item] marker with the current item's encoded
            // name.
            foreach (var item in ObjIxdaRaItemList)
            {
                strba = strba.Replace("[Item]", HttpUtility.HtmlEncode(Convert.ToString(item.ItemName)));
            }
            // Uses the same unformatted TotalAmount as [BilingToAmount].
            strba = strba.Replace("[BilingAmount]", Convert.ToString(invoiceDetail.TotalAmount));
            return strba;

        }
    }
}
